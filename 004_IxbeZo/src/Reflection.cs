using System;
using System.Linq.Expressions;
using System.Reflection;

namespace IxbeZo
{
    /// <summary>
    /// Reads member names and record metadata from lambdas and types, so names are never written
    /// as string literals.
    /// </summary>
    public static class Reflection
    {
        /// <summary>
        /// The name of the member the lambda reads, e.g. "ServiceNumber" for () => ServiceNumber.
        /// </summary>
        public static string GetName<T>(Expression<Func<T>> getMember)
        {
            return GetMember<MemberInfo>(getMember).Name;
        }

        /// <summary>
        /// The member the lambda reads; a boxing conversion around it is looked through.
        /// </summary>
        public static TMember GetMember<TMember>(LambdaExpression getMember) where TMember : MemberInfo
        {
            var body = getMember.Body;
            if (body is UnaryExpression conversion && body.NodeType == ExpressionType.Convert)
                body = conversion.Operand;

            var member = (body as MemberExpression)?.Member as TMember;
            if (member == null)
                throw new ArgumentException("Expected an expression that reads a " + typeof(TMember).Name + ": " + getMember, nameof(getMember));

            return member;
        }

        public static RecordAttribute GetRecordMeta(Type recordType)
        {
            var meta = recordType.GetCustomAttribute<RecordAttribute>(false);
            if (meta == null)
                throw new RecordTypeException(recordType.FullName + " has no " + typeof(RecordAttribute).Name);

            return meta;
        }
    }
}
