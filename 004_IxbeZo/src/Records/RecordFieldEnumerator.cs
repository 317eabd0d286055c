/*
 * Supplies fields for a record whose type is not known in advance. The first read takes the
 * two-character type code, creates the matching record and moves onto its first field; later reads
 * use each field's width.
 */
using System;
using System.Collections.Generic;

namespace IxbeZo.Records
{
    public class RecordFieldEnumerator : IFieldEnumerator
    {
        private const int serialisedTypeLength = 2;

        private readonly RecordTypeFactory typeCache;
        private Record record;
        private IEnumerator<Field> fields;

        public Field CurrentField
        {
            get { return this.fields.Current; }
        }

        public RecordFieldEnumerator(RecordTypeFactory typeCache)
        {
            this.typeCache = typeCache;
        }

        public Record Record
        {
            get {
                if (record == null)
                    throw new Exception("Not yet available");

                return record;
            }
        }

        public string ReadNextValue(Func<int, string> read)
        {
            string serialised;
            if (record == null) {
                // WnoCompositeFactory deserialises the type code returned here into the record's
                // first field, so that field holds the code and its own width is not used for
                // reading.
                serialised = read(serialisedTypeLength);
                this.record = typeCache.CreateDefault(serialised);

                fields = record.GetOrderedFields().GetEnumerator();
                var hasFields = fields.MoveNext();
                if (!hasFields)
                    throw new Exception("No fields defined for " + this.record.GetType());
            }
            else
                serialised = read(fields.Current.SerialisedSize);

            return serialised;
        }

        public bool MoveNext()
        {
            return this.fields.MoveNext();
        }
    }
}
