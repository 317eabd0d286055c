/*
 * Reports a field whose value type is unsupported, with the message "Unsupported type". The
 * offending Type is kept and carried through serialisation along with the base exception's data.
 */
using IxbeZo.Records;

namespace IxbeZo
{
  using System;
  using System.Diagnostics;
  using System.Runtime.Serialization;

  [Serializable]
  public class FieldTypeException : ValidationException
  {
    public Type UnsupportedType { get; private set; }

    [DebuggerStepThrough]
    public FieldTypeException(string field, Type type) : base(field, "Unsupported type")
    {
      UnsupportedType = type;
    }

    protected FieldTypeException(SerializationInfo info, StreamingContext context) : base(info, context)
    {
      UnsupportedType = (Type) info.GetValue(nameof(UnsupportedType), typeof(Type));
    }

    public override void GetObjectData(SerializationInfo info, StreamingContext context)
    {
      base.GetObjectData(info, context);
      // The property name is used as the key, so the serialisation constructor can read the value
      // back with that same key.
      info.AddValue(nameof(UnsupportedType), UnsupportedType);
    }
  }
}
