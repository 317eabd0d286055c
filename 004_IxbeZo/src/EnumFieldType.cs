/*
 * Stores an enum as its underlying integer. Emptiness, padding and parsing go to a
 * NumericFieldType built for that integer type, and Enum.ToObject converts back on read.
 * Validation flags any number that is not a declared member of the enum type.
 */
using System;

namespace IxbeZo
{
    public class EnumFieldType : FieldType<Enum>
    {
        private readonly Type enumType;
        private readonly NumericFieldType numeric;

        public EnumFieldType(NumericFieldType numeric, Type enumType, int serialisedSize)
            : base(serialisedSize, '0')
        {
            this.numeric = numeric;
            this.enumType = enumType;
        }

        /// <summary>
        /// The enum as its underlying number: an enum never equals a number, and only the number
        /// passes the numeric type's exact-type check.
        /// </summary>
        private static ValueType ToNumber(Enum rawValue)
        {
            var type = rawValue.GetType();
            var underlyingType = Enum.GetUnderlyingType(type);
            return (ValueType) Convert.ChangeType(rawValue, underlyingType);
        }

        public override bool IsEmpty(Enum value)
        {
            return numeric.IsEmpty(ToNumber(value));
        }

        public override string Serialise(Enum rawValue)
        {
            return numeric.Serialise(ToNumber(rawValue));
        }

        public override Enum Deserialise(string chunk)
        {
            // The numeric type parses the chunk into the underlying integer type, for example
            // "0003" into 3, which Enum.ToObject then turns into a value of enumType.
            var value = numeric.Deserialise(chunk);
            return (Enum) Enum.ToObject(enumType, value);
        }

        public override void Validate(Enum nonEmptyValue, ValidationFailureRegistrar fail)
        {
            // Enum.IsDefined is false for a number with no declared member, including a
            // combination of flags that is not itself declared.
            if (!Enum.IsDefined(enumType, nonEmptyValue)) {
                var message =
                    string.Format(
                        "Unrecognised value for type {0}: {1}.",
                        enumType,
                        nonEmptyValue
                    );

                fail(message);
            }
        }
    }
}
