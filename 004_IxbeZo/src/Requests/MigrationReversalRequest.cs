using System.Diagnostics.CodeAnalysis;
using IxbeZo.Records;

namespace IxbeZo.Requests
{
    /// <summary>
    /// Reverses an eBill migration transaction.
    /// </summary>
    [Record(51)]
    [SuppressMessage("Microsoft.Design", "CA1028:EnumStorageShouldBeInt32", Justification="inherit constant definitions from base class")]
    public class MigrationReversalRequest: Request
    {
        /// <summary>
        /// ID of the request that this reversal applies to.
        /// </summary>
        public int OriginalSPRecordSequence { get; set; }

        /// <summary>
        /// Service number to reverse.
        /// </summary>
        public string ServiceNumber { get; set; }

		protected override void IdentifyFields(FieldFactory factory)
		{
			// The layout mirrors ReversalRequest: a 9-character original sequence, then a
			// 17-character service number.
			base.IdentifyFields(factory);
					
			// Holds the SPRecordSequence of the migration transaction being reversed.
			factory.AddField(() => OriginalSPRecordSequence, 9);
			factory.AddField(() =>ServiceNumber, 17);
		}
	}
}
