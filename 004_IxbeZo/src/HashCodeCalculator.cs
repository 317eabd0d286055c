/*
 * Builds a hash code from a sequence of values. It starts from the first prime and, for each
 * value, multiplies by the second prime and adds that value's hash, with null counting as 0.
 */
using System.Collections.Generic;

namespace IxbeZo
{
    public class HashCodeCalculator
    {
        readonly int secondPrimeNumber;
        public int Result { get; private set; }
        public static int Calculate(IEnumerable<object> values, int firstPrimeNumber, int secondPrimeNumber)
        {
            var hcc = new HashCodeCalculator(firstPrimeNumber, secondPrimeNumber);
            foreach (var value in values)
                hcc.MixIn(value);
            return hcc.Result;
        }

        public HashCodeCalculator(int firstPrimeNumber, int secondPrimeNumber)
        {
            this.Result = firstPrimeNumber;
            this.secondPrimeNumber = secondPrimeNumber;
        }

        public void MixIn(object value)
        {
            var hashCode = value == null ? 0 : value.GetHashCode();
            // With primes 17 and 23 and hashes 5 and 7, the result goes 17*23+5=396, then
            // 396*23+7=9115. In an unchecked context an overflow wraps around.
            Result = Result*secondPrimeNumber + hashCode;
        }
    }
}
