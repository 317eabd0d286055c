/*
 * Lays out the long distance package redirection rejection advice. It adds no rules of its own, so
 * only the per-field checks from Record apply. Unlike the completion and loss advices, it
 * registers its sequence without the true flag.
 */
using System;
using IxbeZo.Codes;
using IxbeZo.Records;

namespace IxbeZo.Advices
{
    [Record(RecordType.LongDistancePackageRedirectionRejectionAdvice)]
    public class LongDistancePackageRedirectionRejectionAdvice : Advice
    {
        public string ServiceNumber { get; set; }
        public DateTime RejectionDate { get; set; }
        public RejectionCode RejectionCode { get; set; }

        public override void OnValidate(Validation results)
        {
            base.OnValidate(results);
        }

        protected override void IdentifyFields(FieldFactory factory)
        {
            base.IdentifyFields(factory);
            factory.AddField(() => SPRecordSequence, 9);
            factory.AddField(() => ServiceNumber, 10);
            factory.AddField(() => RejectionDate);
            factory.AddField(() => RejectionCode, 2);
        }
        
    }
}
