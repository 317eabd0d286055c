using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace IxbeZo.Records
{
    public class FieldFactory
    {
        private readonly object owner;
        readonly List<Field> fields;

        public FieldFactory(object owner)
        {
            this.owner = owner;
            fields = new List<Field>();
        }

        /// <summary>
        /// Registers a field for the property chosen by the expression; each property may be
        /// defined only once. A blankable field may be empty; suppressError drops its missing-value
        /// error in the same way.
        /// </summary>
        public void AddField(Expression<Func<object>> getField, int? fieldWidth = null, bool blankable = false, bool suppressError = false)
        {
            var property = Reflection.GetMember<PropertyInfo>(getField);

            var fieldExists =
                fields.Any(field => field.IsFor(property));

            if (fieldExists)
                throw new Exception("A field has already been defined for this property: " + property);

            var field = new Field(property, owner, fieldWidth, blankable || suppressError);
            fields.Add(field);
        }

        /// <summary>
        /// Fields are returned in the order they were added.
        /// </summary>
        public IEnumerable<Field> Results {
            get { return fields; }
        }
    }
}
