using System.Diagnostics.CodeAnalysis;
using IxbeZo.Records;

namespace IxbeZo.Requests
{
    /// <summary>
    /// Reverses a Change of Owner Transactin
    /// </summary>
    [Record(50)]
    [SuppressMessage("Microsoft.Design", "CA1028:EnumStorageShouldBeInt32", Justification="inherit constant definitions from base class")]
    public class ReversalRequest: Request
    {
        /// <summary>
        /// The the original change of ownership transaction to be reversed.
        /// </summary>
        public int OriginalSPRecordSequence { get; set; }

        /// <summary>
        /// The service number to reverse.
        /// </summary>
        public string ServiceNumber { get; set; }

		protected override void IdentifyFields(FieldFactory factory)
		{
			// NonEBillToEBillReversalRequest inherits this layout unchanged and differs only in
			// its record type.
			base.IdentifyFields(factory);
			// Holds the SPRecordSequence of the ownership transaction being reversed.
			factory.AddField( () => OriginalSPRecordSequence, 9);
			// The service number is 17 characters here, unlike the 10-character long-distance
			// records.
			factory.AddField( () =>  ServiceNumber, 17);
		   	}
	}
}
