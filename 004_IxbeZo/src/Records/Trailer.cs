using System.Collections.Generic;
using System.Linq;

namespace IxbeZo.Records
{
    /// <summary>
    /// The last record of a file; it counts the body records between the header and itself.
    /// </summary>
    [Record(99)]
    public class Trailer : Record
    {
        public int RecordCount { get; set; }

        public static Trailer ForRecords(IEnumerable<Record> bodyRecords)
        {
            return new Trailer { RecordCount = bodyRecords.Count() };
        }

        protected override void IdentifyFields(FieldFactory factory)
        {
            base.IdentifyFields(factory);
            // A file with no body records has a count of 0, which is written blank.
            factory.AddField(() => RecordCount, 9, true);
        }
    }
}
