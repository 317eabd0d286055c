/*
 * Lets a nested composite occupy one field. Its width is the sum of its own fields' widths, it is
 * written by concatenating those fields, and it is read by parsing the chunk field by field into a
 * fresh instance.
 */
using System;
using System.IO;
using System.Linq;
using IxbeZo.Records;

namespace IxbeZo.Fields.Types
{
    public class CompositeFieldType : FieldType<IComposite>
    {
        private readonly Type composite;

        public CompositeFieldType(Type composite)
            : base(CalculateSerialisedSize(composite), null)
        {
            this.composite = composite;
        }

        static int CalculateSerialisedSize(Type composite)
        {
            // The width is fixed at construction from a throwaway instance, so the composite type
            // needs a public parameterless constructor.
            var instance = CreateInstance(composite);
            return instance.GetOrderedFields().SerialisedSize();
        }

        static IComposite CreateInstance(Type composite)
        {
            return (IComposite) Activator.CreateInstance(composite);
        }

        public override bool IsEmpty(IComposite value)
        {
            return value.GetOrderedFields().All(field => field.IsEmpty());
        }

        public override string Serialise(IComposite nonEmptyValue)
        {
            return WnoCompositeSerialiser.Serialise(nonEmptyValue);
        }

        public override IComposite Deserialise(string serialisedValue)
        {
            var composite = CreateInstance(this.composite);
            using (var data = new StringReader(serialisedValue)) {
                // This enumerator is already on the first field, because DeserialiseAllFields
                // reads a value before its first MoveNext.
                var fields = new InstantiatedFieldEnumerator(composite);
                var factory = new WnoCompositeFactory(data, fields);
                factory.DeserialiseAllFields();
            }

            return composite;
        }

        public override void Validate(IComposite nonEmptyValue, ValidationFailureRegistrar fail)
        {
        }
    }
}
