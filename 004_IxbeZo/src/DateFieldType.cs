/*
 * Maps DateTime values to eight-digit yyyyMMdd text, checks on read that a chunk has exactly that
 * length before parsing it, and never treats a date as empty.
 */
using System;

namespace IxbeZo
{
    public class DateFieldType : FieldType<DateTime>
    {
        private const string format = "yyyyMMdd";
        public DateFieldType()
            : base(RequiredLength, '0')
        {
        }

        public override bool IsEmpty(DateTime value)
        {
            return false;
        }

        public override string Serialise(DateTime rawValue)
        {
            return rawValue.ToString(format);
        }

        public override DateTime Deserialise(string chunk)
        {
            if (chunk.Length != RequiredLength)
                throw new Exception("Wrong length");

            return DateTime.ParseExact(chunk, format, null);
        }

        static int RequiredLength
        {
            get { return format.Length; }
        }

        public override void Validate(DateTime nonEmptyValue, ValidationFailureRegistrar fail)
        {
            // The format writes no time of day, so a value that carries one is flagged here
            // instead of losing the time on output.
            if (nonEmptyValue.HasTime())
                fail("Has time component");
        }
    }
}
