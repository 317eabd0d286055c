/*
 * Lays out the long distance package redirection completion advice and checks its class code. Only
 * class codes 1 and 8 pass; any other, such as 3, adds an invalid error. The service number is 10
 * characters wide rather than 17 as in the gain advice, and the completion date takes the
 * factory's default width.
 */
using System;
using IxbeZo.Records;
using IxbeZo.Codes;

namespace IxbeZo.Advices
{
    [Record(RecordType.LongDistancePackageRedirectionCompletionAdvice)]
    public class LongDistancePackageRedirectionCompletionAdvice : Advice
    {
        public string ServiceNumber { get; set; }
        public DateTime CompletionDate { get; set; }
        public byte ClassCode { get; set; }
        public string AuxiliaryServiceNumbers { get; set; }

        public override void OnValidate(Validation results)
        {
            base.OnValidate(results);
            if (!ClassCode.IsIn(classCodes))
                results.AddError(new FieldValueInvalidException(() => ClassCode));
            // The sequence is optional in the layout but required for class code 8, a reversal.
            if (ClassCode == 8 && IsEmpty(() => SPRecordSequence))
                results.AddError(new FieldValueMissingException(() => SPRecordSequence));
        }

        protected override void IdentifyFields(FieldFactory factory)
        {
            base.IdentifyFields(factory);
            factory.AddField(() => SPRecordSequence, 9, true);
            factory.AddField(() => ServiceNumber, 10);
            factory.AddField(() => CompletionDate);
            factory.AddField(() => ClassCode, 2);
            factory.AddField(() => AuxiliaryServiceNumbers, 20, true);
        }

        /// <summary>
        /// These are the only values the class code check in OnValidate accepts.
        /// </summary>
        private static readonly byte[] classCodes = { 1, 8 }; 
    }
}
