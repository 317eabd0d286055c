/*
 * Chooses the field type for a property type by trying date, enum, numeric and character formats
 * in that order and returning the first match; Create throws when none fits. Every format except
 * date takes its width from the declared serialised size, which is only demanded once a branch
 * that needs it has matched.
 */
using System;
using System.Linq;

namespace IxbeZo
{
    public class FieldTypeFactory
    {
        private readonly Type fieldType;
        private readonly int? possibleDeclaredSerialisedSize;

        public FieldTypeFactory(Type underlyingPropertyType, int? declaredSerialisedSize)
        {
            this.fieldType = underlyingPropertyType;
            this.possibleDeclaredSerialisedSize = declaredSerialisedSize;
        }

        int DeclaredSerialisedSize
        {
            get
            {
                // Raised only when a matching enum, numeric or string type is reached without a
                // declared size; the date branch never reads this.
                if (!possibleDeclaredSerialisedSize.HasValue)
                    throw new Exception("Serialised size needed but not declared.");

                return possibleDeclaredSerialisedSize.Value;
            }
        }

        public IFieldType Create()
        {
            var possible = TryToDetermineFormat();
            if (possible == null) {
                var message = string.Format("Type {0} is of unknown format", fieldType);
                throw new Exception(message);
            }

            return possible;
        }

        IFieldType TryToDetermineFormat()
        {
            // Each ?? stops at the first non-null result, so later getters are not evaluated and
            // cannot raise the missing-size error for a type that has already matched.
            return TryDate ??
                TryEnum ??
                TryNumeric ??
                TryCharacter;
        }

        IFieldType TryDate
        {
            get
            {
                var supportedTypes = new[] {
                    typeof (DateTime),
                    typeof (DateTimeOffset)
                };

                var isDateType = supportedTypes.Contains(fieldType);
                return isDateType
                    ? new DateFieldType()
                    : null;
            }
        }

        IFieldType TryEnum
        {
            get
            {
                // The numeric type is made for the enum's underlying integer type, not for the
                // enum itself, and it shares the declared size with the enum field.
                return
                    fieldType.IsEnum
                    ? new EnumFieldType(
                        MakeNumeric(Enum.GetUnderlyingType(fieldType)),
                        fieldType,
                        DeclaredSerialisedSize
                    )
                    : null;
            }
        }

        IFieldType TryNumeric
        {
            get
            {
                return NumericFieldType.Supports(fieldType) ? MakeNumeric(fieldType) : null;
            }
        }

        NumericFieldType MakeNumeric(Type numberType)
        {
            return new NumericFieldType(numberType, DeclaredSerialisedSize);
        }

        IFieldType TryCharacter
        {
            get
            {
                return fieldType == typeof (string) ? new CharacterFieldType(DeclaredSerialisedSize) : null;
            }
        }
    }
}
