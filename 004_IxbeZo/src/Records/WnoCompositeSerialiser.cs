/*
 * Writes a composite as its fields' serialised text joined in field order with no separators, so
 * positions come from field widths alone.
 */
using System.Linq;

namespace IxbeZo.Records
{
    internal class WnoCompositeSerialiser
    {
        public static string Serialise(IComposite composite)
        {
            var serialisedFields = from field in composite.GetOrderedFields()
                                   select field.Serialise();

            return string.Join(string.Empty, serialisedFields);
        }
    }
}
