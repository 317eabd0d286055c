using IxbeZo.Responses;
using IxbeZo.Records;

namespace IxbeZo.Advices
{
    /// <summary>
    /// An <c>Advice</c> is a type of <c>Response</c>: a status message.  
    /// Advices do not change the status of a request in the way a Loss / Gain 
    /// pair does, but simply add information about what's going on.
    /// 
    /// Note that while Advices appear to have the capacity to contain an 
    /// <c>SPRecordSequence</c>, in practice they are formatted the 
    /// same as requests and cannot reliably reference their parent request.
    /// </summary>
    public abstract class Advice : Response
    {
        /// <summary>
        /// Adds no fields or rules. Subclasses declare their layout after RecordType.
        /// </summary>
        protected Advice() { }

        /// <summary>
        /// The advices' type codes: distinct two-digit codes that no other record uses. Being
        /// protected, it hides the RecordType property only inside the advices' own declarations.
        /// </summary>
        protected new static class RecordType
        {
            public const byte GainAdvice = 20;
            public const byte LossAdvice = 21;
            public const byte RejectionAdvice = 22;
            public const byte LongDistancePackageRedirectionCompletionAdvice = 23;
            public const byte LongDistancePackageRedirectionLossAdvice = 24;
            public const byte LongDistancePackageRedirectionRejectionAdvice = 25;
            public const byte InvalidFormattedRequestAdvice = 29;
        }
    }
}
