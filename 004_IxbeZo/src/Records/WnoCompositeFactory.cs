/*
 * Reads fixed-width fields in order from a reader. The enumerator says how many characters each
 * field takes, each chunk goes into the current field, and format errors are gathered in the
 * public validation instead of stopping the parse.
 */
using System;
using System.IO;

namespace IxbeZo.Records
{
    public class WnoCompositeFactory
    {
        TextReader data;
        public Validation validation;
        private IFieldEnumerator fields;

        public WnoCompositeFactory(TextReader data, IFieldEnumerator fields)
        {
            this.data = data;
            this.fields = fields;
            validation = new Validation();
        }

        public void DeserialiseAllFields()
        {
            do {
                var serialised = fields.ReadNextValue(this.Read);
                Deserialise(serialised);
            }
            while (fields.MoveNext());
        }

        string Read(int characters)
        {
            var read = data.Read(characters);
            // A short read throws FormatException inside ReadNextValue, outside the catch below,
            // so it ends DeserialiseAllFields.
            if (read.Length != characters)
                throw new FormatException("More data expected");

            return read;
        }

        void Deserialise(string serialisedField)
        {
            var field = fields.CurrentField;
            try {
                field.Deserialise(serialisedField, validation);
            } catch (FormatException exception) {
                validation.AddError(
                    new FieldValueInvalidException(field.Name, exception.Message)
                );
            }
        }
    }
}
