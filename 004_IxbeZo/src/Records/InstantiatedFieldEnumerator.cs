/*
 * Walks the ordered fields of a composite instance and reads each field's serialised width from
 * the data.
 */
using System.Collections.Generic;
using System;

namespace IxbeZo.Records
{
    public class InstantiatedFieldEnumerator : IFieldEnumerator
    {
        private readonly IEnumerator<Field> fields;

        public InstantiatedFieldEnumerator(IComposite instance)
        {
            this.fields = instance.GetOrderedFields().GetEnumerator();
            // Moves onto the first field at once, because DeserialiseAllFields reads a value
            // before its first MoveNext.
            this.fields.MoveNext();
        }

        public Field CurrentField
        {
            get { return this.fields.Current; }
        }

        public string ReadNextValue(Func<int, string> read)
        {
            return read(CurrentField.SerialisedSize);
        }

        public bool MoveNext()
        {
            return this.fields.MoveNext();
        }
    }
}
