/*
 * Handles text fields of a fixed width, padded on the right with spaces. Serialise pads up to
 * MinimumSerialisedSize, Deserialise strips trailing spaces, and a value counts as empty when it
 * consists of spaces only.
 */
using System;
using System.Linq;

namespace IxbeZo
{
    public class CharacterFieldType : FieldType<string>
    {
        private const char padding = ' ';
        public CharacterFieldType(int serialisedSize)
            : base(serialisedSize, null)
        {
        }

        public override bool IsEmpty(string value)
        {
            // An empty string also counts as empty, since All is true when there are no
            // characters.
            return IsPadding(value);
        }

        static bool IsPadding(string serialisedValue)
        {
            return serialisedValue.All(IsPadding);
        }

        static bool IsPadding(char ch)
        {
            return ch == padding;
        }

        public override string Serialise(string rawValue)
        {
            return rawValue.PadRight(MinimumSerialisedSize, padding);
        }

        public override string Deserialise(string chunk)
        {
            return chunk.TrimEnd(padding);
        }

        public override void Validate(string nonEmptyValue, ValidationFailureRegistrar fail)
        {
        }
    }
}
