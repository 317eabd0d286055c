/*
 * Stores whole numbers of one integer type as right-aligned, zero-padded decimal text. Serialise
 * and Validate insist that the boxed value is exactly that type, zero counts as empty and Validate
 * rejects negatives. Deserialise calls the number type's own Parse with digits-only,
 * invariant-culture rules.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace IxbeZo
{
    public class NumericFieldType : FieldType<ValueType>
    {
        private static readonly HashSet<Type> supportedTypes = new HashSet<Type> {
            typeof (byte),
            typeof (sbyte),
            typeof (short),
            typeof (ushort),
            typeof (int),
            typeof (uint),
            typeof (long),
            typeof (ulong)
        };

        private const char padding = '0';
        private readonly Type numberType;

        public NumericFieldType(Type numberType, int serialisedSize)
            : base(serialisedSize, padding)
        {
            this.numberType = numberType;
        }

        public static bool Supports(Type type)
        {
            return supportedTypes.Contains(type);
        }

        public override bool IsEmpty(ValueType value)
        {
            // Boxed Equals compares types as well as values, so zero is first converted to the
            // field's type; an int 0 would not equal a long 0.
            return value.Equals(Convert.ChangeType(0, numberType));
        }

        public override string Serialise(ValueType nonEmptyValue)
        {
            ValidateType(nonEmptyValue);
            // "{0:0}" writes the integer with no group separators; for a width of 5, the value 42
            // becomes "00042".
            var serialised = string.Format("{0:0}", nonEmptyValue);
            return serialised.PadLeft(MinimumSerialisedSize, padding);
        }

        public override ValueType Deserialise(string chunk)
        {
            // This lambda is never run. It only supplies the Parse overload that takes string,
            // NumberStyles and IFormatProvider, together with its arguments. NumberStyles.None
            // allows digits only, so a sign or spaces raise FormatException.
            Expression<Func<int>> expression = () => int.Parse(chunk, NumberStyles.None, NumberFormatInfo.InvariantInfo);

            var methodCall = (MethodCallExpression)expression.Body;
            var method = methodCall.Method;
            var parameterTypes = method.GetParameters().Select(parameter => parameter.ParameterType).ToArray();
            // Looks up the same-named overload on numberType, so a ulong field uses ulong.Parse
            // and accepts values beyond int's range.
            var parseMethod = numberType.GetMethod(method.Name, parameterTypes);

            var arguments = methodCall.Arguments
                .Select(evaluateArgument =>
                    Expression.Lambda(evaluateArgument).Compile().DynamicInvoke()
                );

            // DoNotWrapExceptions lets a FormatException from Parse reach WnoCompositeFactory
            // unwrapped, where it becomes a validation error instead of a
            // TargetInvocationException.
            var number = parseMethod.Invoke(null, BindingFlags.DoNotWrapExceptions, null, arguments.ToArray(), null);

            return (ValueType)number;
        }

        private void ValidateType(object value)
        {
            Type type = value.GetType();
            if (type != numberType)
                throw new ArgumentException("Unsupported type: " + type, Reflection.GetName(() => value));
        }

        public override void Validate(ValueType nonEmptyValue, ValidationFailureRegistrar fail)
        {
            ValidateType(nonEmptyValue);

            var number = (IComparable) nonEmptyValue;
            var lowerBoundary = Convert.ChangeType(0, numberType);
            var numberLessThanZero = number.CompareTo(lowerBoundary) < 0;

            if (numberLessThanZero)
                fail("Value must not be negative");
        }
    }
}
