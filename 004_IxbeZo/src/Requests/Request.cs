using System.Diagnostics;
using IxbeZo.Records;

namespace IxbeZo.Requests
{
    /// <summary>
    /// A request to the carrier.
    /// </summary>
    public abstract class Request : Record
    {
        /// <summary>
        /// An identifier that is sent to the carrier and returned with the response.  This enables a sent request
        /// to be matched to a particular response.
        /// </summary>
        public int SPRecordSequence { get; set; }

		[DebuggerStepThrough]
		public Request()
		{
		}

		protected override void IdentifyFields(FieldFactory factory)
		{
			// The Request fields come after every field added by the base record.
			base.IdentifyFields(factory);

			// The sequence takes 9 characters and is returned in the carrier's response to match
			// it to this request.
			factory.AddField(() => SPRecordSequence, 9);
		}
	}
}
