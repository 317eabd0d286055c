/*
 * Describes a request record tagged 11 that carries a service number, a wholesale redirection
 * group code, a billing name and address, end-user identity details, a structured service address
 * and an effective bill date. IdentifyFields registers each property with the FieldFactory in the
 * order shown, after the base request's own fields, passing a number for most fields and, for
 * some, a true flag or suppressError. OnValidate runs the base checks and then applies
 * service-address rules. It records each missing value as an error in the supplied Validation and
 * carries on, so one call can report several problems.
 */
using IxbeZo.Codes;
using IxbeZo.Records;
using System;
using System.Linq.Expressions;

namespace IxbeZo.Requests
{
    /// <summary>
    /// The attribute tags this class with 11; the transfer requests in the sibling file use 10 and
    /// 12.
    /// </summary>
    [Record(11)]
    public class MigrationRequest : Request
    {
        public string ServiceNumber { get; set; }

        public WholesaleRedirectionGroupCode WholesaleRedirectionGroupCode { get; set; }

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

        /// <summary>
        /// The value here picks the branch OnValidate takes: "LOT", one of the postal codes, or any
        /// other value, including null, which gets only the locality, state and postcode checks.
        /// </summary>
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

        public DateTime EffectiveBillDate { get; set; }

        /// <summary>
        /// Base checks run first, then the checks that depend on ServiceAddressType, then three
        /// checks that apply to every address type.
        /// </summary>
        public override void OnValidate(Validation results)
        {
            base.OnValidate(results);
            // A null ServiceAddressType matches no case and falls to default, so it raises no
            // error here.
            switch (ServiceAddressType)
            {
                // For a lot address the type number is always required, and the street rules below
                // depend on which of street name and property name are given.
                case "LOT":
                    bool streetNameFilled = false;
                    bool propertyNameEmpty = false;
                    if (IsEmpty(() => ServiceAddressTypeNumber))
                        results.AddError(new FieldValueMissingException(() => ServiceAddressTypeNumber));
                    propertyNameEmpty = IsEmpty(() => ServicePropertyName);
                    streetNameFilled = !IsEmpty(() => ServiceStreetName);
                    // A property name can stand in for a street name. With "LOT", number 12,
                    // property name "Hillview" and no street name, no street error is raised. With
                    // both names empty, an error is recorded against ServiceStreetName.
                    if (propertyNameEmpty && !streetNameFilled)
                        results.AddError(new FieldValueMissingException(() => ServiceStreetName));
                    // A street type is only demanded once a street name has been given.
                    if (streetNameFilled && IsEmpty(() => ServiceStreetType))
                        results.AddError(new FieldValueMissingException(() => ServiceStreetType));
                    break;
                // These postal-delivery codes need only the type number; the street and property
                // fields are not checked for them.
                case "CPO":
                case "CMA":
                case "CMB":
                case "GPO":
                case "LB":
                case "MS":
                case "POB":
                case "PO":
                case "BAG":
                case "PB":
                case "RMB":
                case "RMS":
                case "RMD":
                    if (IsEmpty(() => ServiceAddressTypeNumber))
                        results.AddError(new FieldValueMissingException(() => ServiceAddressTypeNumber));
                    break;
                default:
                    break;
            }

            // The locality, state and postcode checks run whatever the address type, including
            // null or unrecognised values.
            if (IsEmpty(() => ServiceLocality))
                results.AddError(new FieldValueMissingException(() => ServiceLocality));
            if (IsEmpty(() => ServiceState))
                results.AddError(new FieldValueMissingException(() => ServiceState));
            if (IsEmpty(() => ServicePostcode))
                results.AddError(new FieldValueMissingException(() => ServicePostcode));

        }

        /// <summary>
        /// The base call comes first, so the base request's fields come before these, and the calls
        /// below keep the same order as the properties are declared.
        /// </summary>
        protected override void IdentifyFields(FieldFactory factory)
        {
            base.IdentifyFields(factory);

            factory.AddField(() => ServiceNumber, 17);
            factory.AddField(() => WholesaleRedirectionGroupCode, 3);
            factory.AddField(() => BillName, 30);
            factory.AddField(() => BillAddress1, 30);

            // From here on most calls pass true as a third argument; the fields above and
            // ServiceLocality, ServiceState and ServicePostcode below do not.
            factory.AddField(() => BillAddress2, 30, true);
            factory.AddField(() => BillLocality, 23);
            factory.AddField(() => BillPostcode, 4);
            factory.AddField(() => EndUserTitle, 4, true);

            factory.AddField(() => EndUserGivenName, 30, true);
            factory.AddField(() => EndUserFamilyName, 50, true);
            factory.AddField(() => EndUserCompanyName, 50, true);
            // Dob is registered with no number, only suppressError set.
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
            factory.AddField(() => ServiceLocality, 30);
            factory.AddField(() => ServiceState, 3);

            factory.AddField(() => ServicePostcode, 4);

            // EffectiveBillDate comes last and, like Dob, is registered without a number.
            factory.AddField(() => EffectiveBillDate);
        }
    }
}
