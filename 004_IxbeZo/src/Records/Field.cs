using System;
using System.Reflection;

namespace IxbeZo.Records
{
    /// <summary>
    /// One property of a composite written as a fixed-width chunk: exactly SerialisedSize
    /// characters, blank when the value is empty.
    /// </summary>
    public class Field : IEquatable<Field>
    {
        private readonly PropertyInfo property;
        private readonly object owner;
        private readonly bool optional;
        private readonly IFieldType type;

        public Field(PropertyInfo property, object owner, int? size, bool optional)
        {
            this.property = property;
            this.owner = owner;
            this.optional = optional;
            // A nullable number or date is written like its underlying type; null is empty.
            var underlyingType = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
            type = new FieldTypeFactory(underlyingType, size).Create();
            SerialisedSize = size ?? type.MinimumSerialisedSize;
        }

        public string Name
        {
            get { return property.Name; }
        }

        public int SerialisedSize { get; private set; }

        public object Value
        {
            get { return property.GetValue(owner); }
        }

        public bool IsFor(PropertyInfo candidate)
        {
            return property.Name == candidate.Name && property.DeclaringType == candidate.DeclaringType;
        }

        public bool IsEmpty()
        {
            var value = Value;
            return value == null || type.IsEmpty(value);
        }

        public string Serialise()
        {
            return IsEmpty() ? new string(' ', SerialisedSize) : type.Serialise(Value);
        }

        /// <summary>
        /// Sets the property from its chunk. A property without a setter, such as the record type
        /// or the file identifier, is not set: the chunk must hold its value.
        /// </summary>
        public void Deserialise(string serialised, Validation validation)
        {
            object value;
            try
            {
                value = string.IsNullOrWhiteSpace(serialised) || type.IsEmpty(serialised)
                    ? EmptyValue
                    : type.Deserialise(serialised);
            }
            catch (OverflowException exception)
            {
                validation.AddError(new FieldValueInvalidException(Name, exception.Message));
                return;
            }

            if (property.CanWrite)
                property.SetValue(owner, value);
            else if (!(IsEmpty() ? value == null : Equals(value, Value)))
                validation.AddError(new FieldValueInvalidException(Name, "Expected " + Serialise()));
        }

        object EmptyValue
        {
            get
            {
                var propertyType = property.PropertyType;
                return propertyType.IsValueType && Nullable.GetUnderlyingType(propertyType) == null
                    ? Activator.CreateInstance(propertyType)
                    : null;
            }
        }

        /// <summary>
        /// An empty required field is missing; a value its type rejects, or one wider than the
        /// field, is invalid.
        /// </summary>
        public void Validate(Validation results)
        {
            if (IsEmpty())
            {
                if (!optional)
                    results.AddError(new FieldValueMissingException(Name));
                return;
            }

            var value = Value;
            type.Validate(value, error => results.AddError(new FieldValueInvalidException(Name, error)));
            if (type.Serialise(value).Length != SerialisedSize)
                results.AddError(new FieldValueInvalidException(Name, "Value does not fit the field width of " + SerialisedSize));
        }

        /// <summary>
        /// Fields are equal when they are for the same property and both are empty or hold equal
        /// values.
        /// </summary>
        public bool Equals(Field other)
        {
            if (other == null || !IsFor(other.property))
                return false;

            return IsEmpty() ? other.IsEmpty() : !other.IsEmpty() && Equals(Value, other.Value);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as Field);
        }

        public override int GetHashCode()
        {
            return HashCodeCalculator.Calculate(new[] { Name, IsEmpty() ? null : Value }, 17, 23);
        }

        public override string ToString()
        {
            return string.Format("{0}: {1}", Name, IsEmpty() ? string.Empty : Value);
        }
    }
}
