/*
 * Base for data rows that hold a serialised record in the "record" column.
 */
using NPoco;

namespace IxbeZo.Data
{
    public abstract class RecordDto
    {
        [Column("record")]
        public string Data { get; set; }
    };
}
