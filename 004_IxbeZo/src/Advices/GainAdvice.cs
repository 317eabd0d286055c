/*
 * Describes the gain advice record: a fixed-width layout of service, completion and address
 * fields, and validation rules that depend on its class code. The constructor inherited from
 * Record calls IdentifyFields, which lays the fields out in order after the two-digit type code; a
 * padding field then fills the rest of the 600 characters. OnValidate first lets Response and
 * Record check each field, then adds missing or invalid errors for the fields the class code
 * needs. Validate, and so Serialise, throws once any error has been collected.
 */
using System;
using IxbeZo.Records;
using IxbeZo.Codes;

namespace IxbeZo.Advices
{
    [Record(RecordType.GainAdvice)]
    public class GainAdvice : Advice
    {
        public string ServiceNumber { get; set; }
        public WholesaleRedirectionGroupCode WholesaleRedirectionGroupCode { get; set; }
        public DateTime CompletionDate { get; set; }
        public ClassCode ClassCode { get; set; }
        public string BusResIndicator { get; set; }
        public string ServiceName { get; set; }
        public string SubAddressType { get; set; }
        public string SubAddressNumber { get; set; }
        public int? StreetNumber { get; set; }
        public string StreetNumberSuffix { get; set; }
        public string StreetName { get; set; }
        public string StreetType { get; set; }
        public string StreetSuffix { get; set; }
        public string Locality { get; set; }
        public string State { get; set; }
        public short? Postcode { get; set; }
        public string OldServiceNumber { get; set; }
        public string ProvisioningReference { get; set; }
        public string AdditionalAddressInformation { get; set; }
        public string AuxiliaryServiceNumbers { get; set; }

        public override void OnValidate(Validation results)
        {
            base.OnValidate(results);

            // A transfer, migration or non-e-bill to e-bill transfer must carry the sequence, even
            // though the layout lets it be blank.
            if (IsEmpty(() => SPRecordSequence) && ClassCode.IsIn(ClassCode.Transfer, ClassCode.Migration, ClassCode.NonEBillToEBillTransfer))
                results.AddError(new FieldValueMissingException(() => SPRecordSequence));

            // For example, a reversal with a blank indicator gets a missing error here. One
            // holding "X" passes this check but fails the B/R check below.
            if (ClassCode.IsIn(ClassCode.Transfer, ClassCode.Reversal) && IsEmpty(() => BusResIndicator))
                results.AddError(new FieldValueMissingException(() => BusResIndicator));

            // Each of the three address fields is checked on its own, so a new service with none
            // of them collects three separate errors.
            if (ClassCode.IsIn(ClassCode.New, ClassCode.ChangeOfAddressOrProduct, ClassCode.MoveNewNumber))
            {
                if (IsEmpty(() => Locality))
                    results.AddError(new FieldValueMissingException(() => Locality));
                if (IsEmpty(() => State))
                    results.AddError(new FieldValueMissingException(() => State));
                if (IsEmpty(() => Postcode))
                    results.AddError(new FieldValueMissingException(() => Postcode));
            }

            // A change of number or a move to a new number must also name the number being
            // replaced.
            if (ClassCode.IsIn(ClassCode.ChangeOfNumber, ClassCode.MoveNewNumber) && IsEmpty(() => OldServiceNumber))
                results.AddError(new FieldValueMissingException(() => OldServiceNumber));

            // A given indicator must be B or R for every class code; a blank one is left to the
            // class code check above.
            if (!IsEmpty(() => BusResIndicator) && !BusResIndicator.IsIn("B", "R"))
                results.AddError(new FieldValueInvalidException(() => BusResIndicator));
        }

        /// <summary>
        /// The order of the AddField calls is the order of the fields in the record, and the second
        /// argument is a width in characters. Fields passed true may be blank in the layout, which
        /// is why the class code rules above still demand some of them.
        /// </summary>
        protected override void IdentifyFields(FieldFactory factory)
        {
            base.IdentifyFields(factory);
            factory.AddField(() => SPRecordSequence, 9, true);
            factory.AddField(() => ServiceNumber, 17);
            factory.AddField(() => WholesaleRedirectionGroupCode, 3);
            factory.AddField(() => CompletionDate, 8);
            factory.AddField(() => ClassCode, 2);
            factory.AddField(() => BusResIndicator, 1, true);
            factory.AddField(() => ServiceName, 32, true);
            factory.AddField(() => SubAddressType, 6, true);
            factory.AddField(() => SubAddressNumber, 4, true);
            factory.AddField(() => StreetNumber, 5, true);
            factory.AddField(() => StreetNumberSuffix, 3, true);
            factory.AddField(() => StreetName, 24, true);
            factory.AddField(() => StreetType, 8, true);
            factory.AddField(() => StreetSuffix, 6, true);
            factory.AddField(() => Locality, 25, true);
            factory.AddField(() => State, 3, true);
            factory.AddField(() => Postcode, 4, true);
            factory.AddField(() => OldServiceNumber, 17, true);
            factory.AddField(() => ProvisioningReference, 16, true);
            factory.AddField(() => AdditionalAddressInformation, 30, true);
            factory.AddField(() => AuxiliaryServiceNumbers, 20, true);
        }
    }
}
