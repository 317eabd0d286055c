/*
 * Defines two request records. TransferRequest, tagged 10, carries a service number, a wholesale
 * redirection group code and CADate. NonEBillToEBillTransferRequest, tagged 12, extends it with
 * billing, end-user and service-address fields. Each IdentifyFields calls its base first, so the
 * subclass's field order is the base Request fields, then the three transfer fields, then its own.
 * Neither class adds validation rules beyond what the base Request records.
 */
using IxbeZo.Codes;
using IxbeZo.Records;
using System;
using System.Linq.Expressions;

namespace IxbeZo.Requests
{
    [Record(10)]
    public class TransferRequest : Request
    {
        public string ServiceNumber { get; set; }

        public WholesaleRedirectionGroupCode WholesaleRedirectionGroupCode { get; set; }

        public DateTime CADate { get; set; }

        /// <summary>
        /// Adds no checks of its own; the result is whatever the base Request validation records.
        /// </summary>
        public override void OnValidate(Validation results)
        {
            base.OnValidate(results);
        }

        /// <summary>
        /// Base fields are registered before ServiceNumber, WholesaleRedirectionGroupCode and
        /// CADate, in that order.
        /// </summary>
        protected override void IdentifyFields(FieldFactory factory)
        {
            base.IdentifyFields(factory);
            factory.AddField(() => ServiceNumber, 17);
            factory.AddField(() => WholesaleRedirectionGroupCode, 3);
            // CADate, a non-nullable DateTime, is registered without a number.
            factory.AddField(() => CADate);
        }
    }

    /// <summary>
    /// Inherits OnValidate from TransferRequest. Although it declares the same service-address
    /// properties as MigrationRequest, none of the address-type, locality, state or postcode checks
    /// run for it.
    /// </summary>
    [Record(12)]
    public class NonEBillToEBillTransferRequest : TransferRequest
    {
        public string BillName { get; set; }

        public string BillAddress1 { get; set; }

        public string BillAddress2 { get; set; }

        public string BillLocality { get; set; }

        public short BillPostcode { get; set; }

        public string EndUserTitle { get; set; }

        public string EndUserGivenName { get; set; }

        public string EndUserFamilyName { get; set; }

        public string EndUserCompanyName { get; set; }

        public DateTime? Dob { get; set; }

        public string Employer { get; set; }

        public string Occupation { get; set; }

        public long? Acn { get; set; }

        public string TradingName { get; set; }

        public string ServiceAddressType { get; set; }
        public int? ServiceAddressTypeNumber { get; set; }

        public string ServiceAddressTypeSuffix { get; set; }

        public int? ServiceStreetNumberStart { get; set; }

        public int? ServiceStreetNumberEnd { get; set; }

        public string ServiceStreetNumberSuffix { get; set; }

        public string ServiceStreetName { get; set; }

        public string ServiceStreetType { get; set; }

        public string ServiceStreetTypeSuffix { get; set; }

        public string ServicePropertyName { get; set; }

        public string ServiceLocality { get; set; }

        public string ServiceState { get; set; }

        public short ServicePostcode { get; set; }

        /// <summary>
        /// The base call registers the Request fields and the three transfer fields first, so these
        /// billing and address fields always follow them.
        /// </summary>
        protected override void IdentifyFields(FieldFactory factory)
        {
            base.IdentifyFields(factory);

            factory.AddField(() => BillName, 30);
            factory.AddField(() => BillAddress1, 30);

            factory.AddField(() => BillAddress2, 30, true);
            factory.AddField(() => BillLocality, 23);
            factory.AddField(() => BillPostcode, 4);
            factory.AddField(() => EndUserTitle, 4, true);

            factory.AddField(() => EndUserGivenName, 30, true);
            factory.AddField(() => EndUserFamilyName, 50, true);
            factory.AddField(() => EndUserCompanyName, 50, true);
            // As in MigrationRequest, Dob gets no number and only suppressError.
            factory.AddField(() => Dob, suppressError: true);

            factory.AddField(() => Employer, 30, true);
            factory.AddField(() => Occupation, 30, true);
            factory.AddField(() => Acn, 11, true);
            factory.AddField(() => TradingName, 50, true);

            factory.AddField(() => ServiceAddressType, 3, true);
            factory.AddField(() => ServiceAddressTypeNumber, 5, true);
            factory.AddField(() => ServiceAddressTypeSuffix, 2, true);
            factory.AddField(() => ServiceStreetNumberStart, 5, true);

            factory.AddField(() => ServiceStreetNumberEnd, 5, true);
            factory.AddField(() => ServiceStreetNumberSuffix, 1, true);
            factory.AddField(() => ServiceStreetName, 30, true);
            factory.AddField(() => ServiceStreetType, 4, true);

            factory.AddField(() => ServiceStreetTypeSuffix, 2, true);
            factory.AddField(() => ServicePropertyName, 30, true);
            // Locality, state and postcode are registered without the true flag that the other
            // service-address fields pass.
            factory.AddField(() => ServiceLocality, 30);
            factory.AddField(() => ServiceState, 3);

            // The postcode is the last field; this record has no effective bill date, unlike
            // MigrationRequest.
            factory.AddField(() => ServicePostcode, 4);
        }
    }
}
