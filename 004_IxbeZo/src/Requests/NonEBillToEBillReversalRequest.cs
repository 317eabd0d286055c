using System.Diagnostics.CodeAnalysis;
using IxbeZo.Records;

namespace IxbeZo.Requests
{
    /// <summary>
    /// Reverses a migration to the eBill service.
    /// </summary>
	[Record(52)]
	[SuppressMessage("Microsoft.Design", "CA1028:EnumStorageShouldBeInt32", Justification="inherit constant definitions from base class")]
	public class NonEBillToEBillReversalRequest : ReversalRequest
    {
        }
}
