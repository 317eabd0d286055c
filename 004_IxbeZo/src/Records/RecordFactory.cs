/*
 * Parses one record from text. A RecordFieldEnumerator picks the record type from the leading code
 * and a WnoCompositeFactory fills its fields. The record's own OnValidate then adds to the same
 * Validation, and any errors are thrown together as ValidationResultException.
 */
using System.IO;

namespace IxbeZo.Records
{
    public class RecordFactory
    {
        public static readonly RecordFactory Default = new RecordFactory(new RecordTypeFactory());

        private readonly RecordTypeFactory typeCache;
        /// <summary>
        /// Holds the factory of the latest Parse so that CheckResult can read its Validation; each
        /// Parse replaces it, including on the shared Default instance.
        /// </summary>
        private WnoCompositeFactory compositeFactory;

        public RecordFactory(RecordTypeFactory typeCache)
        {
            this.typeCache = typeCache;
        }

        public TRecord Parse<TRecord>(string data) where TRecord : Record
        {
            using (var reader = new StringReader(data)) {
                return this.Parse<TRecord>(reader);
            }
        }

        public TRecord Parse<TRecord>(TextReader reader) where TRecord : Record
        {
            var record = Parse(reader);
            // This check runs after parsing and validation, so a mismatched type is reported only
            // for a record that is otherwise valid.
            var typedRecord = record as TRecord;
            if (typedRecord == null) {
                var message = string.Format(
                    "Detected record type {0} is not assignable to {1}.",
                    record.GetType(),
                    typeof(TRecord)
                );
                throw new RecordTypeException(message);
            }

            return typedRecord;
        }

        public Record Parse(TextReader data)
        {
            var fields = new RecordFieldEnumerator(typeCache);
            this.compositeFactory = new WnoCompositeFactory(data, fields);
            this.compositeFactory.DeserialiseAllFields();

            var record = fields.Record;

            CheckResult(record);

            return record;
        }

        void CheckResult(Record record)
        {
            record.OnValidate(compositeFactory.validation);
            if (this.compositeFactory.validation.HasErrors)
                throw new ValidationResultException(this.compositeFactory.validation.Errors);
        }
    }
}
