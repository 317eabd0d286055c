/*
 * Base of every fixed-width record. Each instance builds its ordered field list once and uses it
 * to serialise, validate, compare and print. The constructor lets the subclass declare its fields,
 * starting with the two-digit type code read from the class's record metadata. It then appends a
 * padding field sized so the record fills Size characters. Validate gathers errors through
 * OnValidate and throws if there are any, and Serialise validates before it writes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Linq.Expressions;

namespace IxbeZo.Records
{
    public abstract class Record : IComposite, IEquatable<Record>, IFormattable
    {
        public const int Size = 600;

        public byte RecordType
        {
            get { return Reflection.GetRecordMeta(GetType()).Type; }
        }

        public string Padding { get { return null; } }       

        static int CalculatePaddingLength(IEnumerable<Field> fields)
        {
            return Size - fields.SerialisedSize();
        }

        readonly IEnumerable<Field> orderedFields;

        /// <summary>
        /// IdentifyFields is virtual and runs here, before any subclass constructor body.
        /// </summary>
        protected Record()
        {
            var factory = new FieldFactory(this);

            IdentifyFields(factory);

            // Padding always goes last, and its width is whatever the other fields leave of Size.
            // For example, it is 0 when the other fields already total 600.
            factory.AddField(() => Padding, CalculatePaddingLength(factory.Results), true);
            orderedFields = factory.Results;
        }

        protected virtual void IdentifyFields(FieldFactory factory)
        {
            factory.AddField(() => RecordType, 2);
        }

        /// <summary>
        /// Single throws unless exactly one registered field matches the property. Passing a
        /// property that was never added in IdentifyFields therefore fails instead of returning
        /// false.
        /// </summary>
        protected bool IsEmpty(Expression<Func<object>> getField)
        { 
            var property = Reflection.GetMember<PropertyInfo>(getField);
            var field = GetOrderedFields().Single(x => x.IsFor(property));
            return field.IsEmpty();
        }

        public IEnumerable<Field> GetOrderedFields()
        {
            return orderedFields;
        }

        public string Serialise()
        {
            Validate();
            return WnoCompositeSerialiser.Serialise(this);
        }

        public void Validate()
        {
            var results = new Validation();
            OnValidate(results);
            if (results.HasErrors) 
                throw new ValidationResultException(results.Errors);
        }

        public virtual void OnValidate(Validation results)
        {
            foreach (var field in GetOrderedFields())
                field.Validate(results);
        }

        public static bool operator ==(Record l, Record r)
        {
            return Equals(l, r);
        }

        public static bool operator !=(Record l, Record r)
        {
            return !Equals(l, r);
        }

        public bool Equals(Record other)
        {
            return new CompositeEqualityComparer().Equals(this, other);
        }

        /// <summary>
        /// The format is case-insensitive. Null counts as empty and, like any other unknown format,
        /// throws FormatException.
        /// </summary>
        public string ToString(string format, IFormatProvider formatProvider = null)
        {
            switch ((format ?? string.Empty).ToLowerInvariant())
            {
                case "p":
                    return Serialise();
                case "f":
                    return ToString();
                default:
                    throw new FormatException("Unknown format: " + format);
            }
        }

        public override int GetHashCode()
        {
            return new CompositeEqualityComparer().GetHashCode(this);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as Record);
        }

        public override string ToString()
        {
            return string.Join(Environment.NewLine, GetOrderedFields());
        }
    }
}
