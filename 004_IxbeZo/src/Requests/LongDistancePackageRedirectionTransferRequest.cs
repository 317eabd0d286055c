using System;
using System.Diagnostics.CodeAnalysis;
using IxbeZo.Records;

namespace IxbeZo.Requests
{
    /// <summary>
    /// Requests redirection of LD and package services of a service to a new address.
    /// </summary>
    [Record(13)]
	[SuppressMessage("Microsoft.Design", "CA1028:EnumStorageShouldBeInt32", Justification="inherit constant definitions from base class")]
    public class LongDistancePackageRedirectionTransferRequest:Request
    {
        /// <summary>
        /// The service number to redirect.
        /// </summary>
        public string ServiceNumber { get; set; }

        /// <summary>
        /// The date from which the redirect is to be effective.
        /// </summary>
        public DateTime CADate { get; set; }

       public override void OnValidate(Validation results)
        {
            // Only the base checks run. No request-specific validation is added here.
            base.OnValidate(results);
        }

	   protected override void IdentifyFields(FieldFactory factory)
	   {
		   // The base and request fields precede these, so the order is sequence, then service
		   // number, then date.
		   base.IdentifyFields(factory);
		   factory.AddField(() => ServiceNumber, 10);
		   // No width is given for the date, so the factory's date handling decides it.
		   factory.AddField(() => CADate);
	   }
	}
}
