using System.Diagnostics.CodeAnalysis;

namespace IxbeZo.Requests
{
    /// <summary>
    /// Reverses the redirect of a number to a service.
    /// </summary>
    [Record(53)]
	[SuppressMessage("Microsoft.Design", "CA1028:EnumStorageShouldBeInt32", Justification="inherit constant definitions from base class")]
    public class LongDistancePackageRedirectReversalRequest : Request
    {
        /// <summary>
        /// A reference to the transaction that the reversal relates to (as sent in the <see cref="SPRecordSequence"/>
        /// in the original <see cref="LongDistancePackageRedirectionTransferRequest"/> transaction.
        /// </summary>
        public int OriginalSPRecordSequence { get; set; }

        /// <summary>
        /// The service number to reverse.
        /// </summary>
        public string ServiceNumber { get; set; }

		protected override void IdentifyFields(IxbeZo.Records.FieldFactory factory)
		{
			// The shared request fields come before the reversal-specific ones.
			base.IdentifyFields(factory);

			// This must equal the SPRecordSequence sent in the redirection being reversed. It uses
			// the same 9-character width.
			factory.AddField(() => OriginalSPRecordSequence, 9);
			// The service number takes 10 characters, as in the redirection request it reverses.
			factory.AddField(() => ServiceNumber, 10);
		}
	}
}
