/*
 * Lays out the rejection advice, whose wholesale redirection group code is nullable and may be
 * blank. The sequence is always required: it lacks the true flag in the layout, and OnValidate
 * also checks it explicitly.
 */
using System;
using IxbeZo.Records;
using IxbeZo.Codes;
using IxbeZo.Responses;

namespace IxbeZo.Advices
{
    [Record(RecordType.RejectionAdvice)]
    public class RejectionAdvice : Advice
    {
        public string ServiceNumber { get; set; }
        public WholesaleRedirectionGroupCode? WholesaleRedirectionGroupCode { get; set; }
        public DateTime RejectionDate { get; set; }
        public RejectionCode RejectionCode { get; set; }

        public override void OnValidate(Validation results)
        {
            base.OnValidate(results);

            if (IsEmpty(() => SPRecordSequence))
                results.AddError(new FieldValueMissingException(() => SPRecordSequence));
        }
        protected override void IdentifyFields(FieldFactory factory)
        {
            base.IdentifyFields(factory);
            factory.AddField(() => SPRecordSequence, 9);
            factory.AddField(() => ServiceNumber, 17);
            factory.AddField(() => WholesaleRedirectionGroupCode, 3, true);
            factory.AddField(() => RejectionDate);
            factory.AddField(() => RejectionCode, 2);
        }
    }
}
