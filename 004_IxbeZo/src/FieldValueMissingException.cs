/*
 * Signals a required field with no value: an invalid-field exception with a fixed message, naming
 * the field either by string or by a property expression.
 */
using System;
using System.Linq.Expressions;

namespace IxbeZo
{
    [Serializable]
    public class FieldValueMissingException : FieldValueInvalidException
    {
        const string message = "Missing required field";

        [System.Diagnostics.DebuggerStepThrough]
        public FieldValueMissingException(string field)
            : base(field, message)
        {
        }

        public FieldValueMissingException(Expression<Func<object>> field)
            : base(field, message)
        {
        }
    }
}
