/*
 * Lays out the long distance package redirection loss advice: the sequence, a 10-character service
 * number, a loss date at the factory's default width and a two-digit loss code. OnValidate accepts
 * only loss codes 1 and 4. Loss code 4 also needs the sequence, which the layout otherwise lets
 * stay blank.
 */
using System;
using IxbeZo.Records;
using IxbeZo.Codes;

namespace IxbeZo.Advices
{
    [Record(RecordType.LongDistancePackageRedirectionLossAdvice)]
    public class LongDistancePackageRedirectionLossAdvice : Advice
    {
        public string ServiceNumber { get; set; }
        public DateTime LossDate { get; set; }
        public byte LossCode { get; set; }

        public override void OnValidate(Validation results)
        {
            base.OnValidate(results);
           
            if (!LossCode.IsIn(lossCodes))
                results.AddError(new FieldValueInvalidException(() => LossCode));

            if (LossCode == 4 && IsEmpty(() => SPRecordSequence))
                results.AddError(new FieldValueMissingException(() => SPRecordSequence));
        }

        protected override void IdentifyFields(FieldFactory factory)
        {
            base.IdentifyFields(factory);

            factory.AddField(() => SPRecordSequence, 9, true);
            factory.AddField(() => ServiceNumber, 10);
            factory.AddField(() => LossDate);
            factory.AddField(() => LossCode, 2);
        }

        private static readonly byte[] lossCodes = { 1, 4 }; 
    }
}
