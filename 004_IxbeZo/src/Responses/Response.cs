using System.Linq;
using IxbeZo.Records;

namespace IxbeZo.Responses
{
    /// <summary>
    /// A <c>Response</c> is a record that will be sent from Telstra to our 
    /// system.  It will always respond to a <c>Request</c> and is never able 
    /// to be sent from us to Telstra.  There will be a 1 &lt;-&gt; 1 relationship 
    /// between <c>Requests</c> and <c>Responses</c>.
    /// </summary>
    public abstract class Response : Record
    {
        /// <summary>
        /// Each subclass sets this field's width and decides whether it is required.
        /// </summary>
        public int? SPRecordSequence { get; set; }

        protected Response() { }

        public override void OnValidate(Validation results)
        {
            // Field checks are skipped when the passed results already hold errors, so those
            // errors are reported alone.
            if (results.HasErrors) return;
            base.OnValidate(results);
        }

    }
}
