/*
 * Treats two composites as equal when they have the same runtime type and their ordered fields
 * compare equal pair by pair; the hash combines the same fields.
 */
using System.Collections.Generic;
using System.Linq;

namespace IxbeZo.Records
{
    public class CompositeEqualityComparer : IEqualityComparer<IComposite>
    {
        public bool Equals(IComposite x, IComposite y)
        {
            if (x == null || y == null)
                return ReferenceEquals(x, y); //Two nulls are equal.

            return
                x.GetType() == y.GetType() &&
                x.GetOrderedFields().SequenceEqual(y.GetOrderedFields());
        }

        public int GetHashCode(IComposite obj)
        {
            return HashCodeCalculator.Calculate(obj.GetOrderedFields(), 29, 11);
        }
    }
}
