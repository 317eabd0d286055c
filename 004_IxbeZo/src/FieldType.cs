/*
 * Typed base for field codecs. The object-typed IFieldType members check that the value is a T and
 * forward it to abstract typed members that subclasses implement. Cast throws ArgumentException
 * for a value of any other type, and for null, because null is never a T.
 */
using System.Linq;

namespace IxbeZo
{
  public abstract class FieldType<T> : IFieldType
  {
    /// <summary>
    /// When this is null, no serialised text counts as empty; otherwise text made entirely of this
    /// character does, so '0' makes "0000" empty.
    /// </summary>
    private readonly char? emptinessCharacter;

    public FieldType(int serialisedSize, char? emptinessCharacter)
    {
      // The size given to the constructor is exposed as MinimumSerialisedSize.
      this.MinimumSerialisedSize = serialisedSize;
      this.emptinessCharacter = emptinessCharacter;
    }
    #region IFieldType Members

    public string Serialise(object rawValue)
    {
      return this.Serialise(Cast(rawValue));
    }

    object IFieldType.Deserialise(string serialisedValue)
    {
      return this.Deserialise(serialisedValue);
    }

    public bool IsEmpty(object value)
    {
      return this.IsEmpty(Cast(value));
    }

    public void Validate(object nonEmptyValue, ValidationFailureRegistrar fail)
    {
      this.Validate(Cast(nonEmptyValue), fail);
    }

    private static T Cast(object value)
    {
      if (!(value is T)) throw new System.ArgumentException(
        "Expected value of type " + typeof(T), Reflection.GetName(() => value));

      return (T)value;
    }

    public int MinimumSerialisedSize { get; private set; }

    bool IFieldType.IsEmpty(string nonBlankSerialisedValue)
    {
      // All returns true for a zero-length string, so with a character set, "" counts as empty.
      return this.emptinessCharacter != null &&
        nonBlankSerialisedValue.All(character => character == this.emptinessCharacter);
    }

    #endregion

    public abstract bool IsEmpty(T value);
    
    public abstract string Serialise(T nonEmptyValue);

    public abstract T Deserialise(string serialisedValue);

    public abstract void Validate(T nonEmptyValue, ValidationFailureRegistrar fail);
  }
}
