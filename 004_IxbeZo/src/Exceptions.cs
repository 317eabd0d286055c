/*
 * Exceptions for field validation, unknown record types and files that fail to load.
 * ValidationException stores the name of the field at fault and adds it to its message. It also
 * carries that name through serialisation by writing it in GetObjectData and reading it back in
 * the protected constructor. FieldValueInvalidException only supplies a default message, and
 * WnoFileException puts the file path in front of its message.
 */
using System;
using System.Diagnostics;
using System.Linq.Expressions;
using System.Runtime.Serialization;

namespace IxbeZo
{
    [Serializable]
    public class ValidationException : Exception
    {
        public override string Message
        {
            get
            {
                var baseMessage = base.Message;

                // For example, message "Too long" with field "Code" gives "Too long: Code". An
                // empty or blank message gives just "Code".
                return string.IsNullOrWhiteSpace(baseMessage) ? Field : string.Format("{0}: {1}", base.Message, Field);
            }
        }

        public string Field { get; private set; }

        [DebuggerStepThrough]
        public ValidationException(String field, string message) : base(message) { Field = field; }
        public ValidationException(Expression<Func<object>> field, string message) : this(Reflection.GetName(field), message) { }

        protected ValidationException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            // The key "Field" must match the one written in GetObjectData, or deserialisation
            // throws.
            Field = info.GetString("Field");
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("Field", Field);
        }
    }

    [Serializable]
    public class FieldValueInvalidException : ValidationException
    {
        /// <summary>
        /// Because the default parameter value is a const, it is compiled into each call site that
        /// leaves the message out.
        /// </summary>
        private const string defaultMessage = "Invalid value";

        [DebuggerStepThrough]
        public FieldValueInvalidException(String field, string message = defaultMessage) : base(field, message) { }
        public FieldValueInvalidException(Expression<Func<object>> field, string message = defaultMessage) : base(field, message) { }
    }

    /// <summary>
    /// A record class or a serialised type code that does not fit the known record types.
    /// </summary>
    public class RecordTypeException : Exception
    {
        [DebuggerStepThrough]
        public RecordTypeException(string message, Exception innerException = null) : base(message, innerException) { }
    }

    /// <summary>
    /// A file that could not be loaded: its name, its records or their order is wrong.
    /// </summary>
    public class WnoFileException : Exception
    {
        public string Path { get; private set; }

        [DebuggerStepThrough]
        public WnoFileException(string path, string message, Exception innerException = null)
            : base(string.Format("{0}: {1}", path, message), innerException)
        {
            Path = path;
        }
    }
}
