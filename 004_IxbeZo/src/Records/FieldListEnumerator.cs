/*
 * Walks a given list of fields and reads each one's serialised width through the supplied read
 * function.
 */
using System.Collections.Generic;
using System;

namespace IxbeZo.Records
{
    public class FieldListEnumerator : IFieldEnumerator
    {
        private readonly IEnumerator<Field> fields;

        public FieldListEnumerator(IEnumerable<Field> fields)
        {
            // Starts before the first field, so MoveNext must be called before CurrentField or
            // ReadNextValue.
            this.fields = fields.GetEnumerator();
        }

        public Field CurrentField
        {
            get { return fields.Current; }
        }

        public string ReadNextValue(Func<int, string> read)
        {
            return read(fields.Current.SerialisedSize);
        }

        public bool MoveNext()
        {
            return fields.MoveNext();
        }
    }
}
