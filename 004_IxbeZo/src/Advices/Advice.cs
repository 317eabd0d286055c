using IxbeZo.Responses;
using IxbeZo.Records;

namespace IxbeZo.Advices
{
    /// <summary>
    /// An <c>Advice</c> is a type of <c>Response</c>: a status message.  
    /// Advices do not change the status of a request in the way a Loss / Gain 
    /// pair does, but simply add information about what's going on.
    /// 
    /// Note that while Advices appear to have the capacity to contain an 
    /// <c>SPRecordSequence</c>, in practice they are formatted the 
    /// same as requests and cannot reliably reference their parent request.
    /// </summary>
    public abstract class Advice : Response
    {
        /// <summary>
        /// Adds no fields or rules. Subclasses declare their layout after RecordType.
        /// </summary>
        protected Advice() { }
    }
}
