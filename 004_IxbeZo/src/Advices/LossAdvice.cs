/*
 * Lays out the loss advice and checks the fields its loss code makes necessary. The gaining
 * provider and the sequence are both flagged true in the layout, so they may be blank unless a
 * rule below demands them.
 */
using System;
using IxbeZo.Records;
using IxbeZo.Codes;

namespace IxbeZo.Advices
{
    [Record(RecordType.LossAdvice)]
    public class LossAdvice : Advice
    {
        public string ServiceNumber { get; set; }
        public WholesaleRedirectionGroupCode WholesaleRedirectionGroupCode { get; set; }
        public string GainingSP { get; set; }
        public DateTime LossDate { get; set; }
        public LossCode LossCode { get; set; }
        public string ProvisioningReference { get; set; }

        public override void OnValidate(Validation results)
        {
            base.OnValidate(results);
            // A transfer or a loss to COL churn must name the gaining provider; for example, a
            // transfer with a blank GainingSP collects a missing error.
            bool gainingSPIsRequired = LossCode.IsIn(LossCode.Transfer, LossCode.ServiceLostToCOLChurn);

            if (gainingSPIsRequired && IsEmpty(() => GainingSP))
                results.AddError(new FieldValueMissingException(() => GainingSP));
            // Only a reversal requires the sequence.
            if (LossCode == LossCode.Reversal && IsEmpty(() => SPRecordSequence))
                results.AddError(new FieldValueMissingException(() => SPRecordSequence));
        }

        protected override void IdentifyFields(FieldFactory factory)
        {
            base.IdentifyFields(factory);
            factory.AddField(() => SPRecordSequence, 9, true);
            factory.AddField(() => ServiceNumber, 17);
            factory.AddField(() => WholesaleRedirectionGroupCode, 3);
            factory.AddField(() => GainingSP, 3, true);
            factory.AddField(() => LossDate);
            factory.AddField(() => LossCode, 2);
            factory.AddField(() => ProvisioningReference, 16, true);
        }
    }
}
