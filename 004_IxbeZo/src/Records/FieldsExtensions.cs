/*
 * Gives the total serialised width of a field sequence; an empty sequence gives 0.
 */
using System.Collections.Generic;
using System.Linq;

namespace IxbeZo.Records
{
    public static class FieldsExtensions
    {
        public static int SerialisedSize(this IEnumerable<Field> fields)
        {
            return fields.Sum(field => field.SerialisedSize);
        }
    }
}
