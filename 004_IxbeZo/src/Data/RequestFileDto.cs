/*
 * NPoco mappings for outbound request files. RequestFileDto reuses the FileDto header for
 * ixbezo.outfiles and holds RequestDto rows from ixbezo.requests, which are keyed on the SP record
 * sequence and whose WnoFile may be null.
 */
using System;
using System.Collections.Generic;
using NPoco;

namespace IxbeZo.Data
{
    [TableName("ixbezo.outfiles")]
    public class RequestFileDto : FileDto
    {
        public List<RequestDto> Requests { get; set; }
    }

    [PrimaryKey("sp_record_sequence")]
    [TableName("ixbezo.requests")]
    public class RequestDto : RecordDto
    {
        [Column("sp_record_sequence")]
        public int SPSequenceNumber { get; set; }

        [Column("wno_file")]
        public short? WnoFile { get; set; }

        [Column("requested_date")]
        public DateTime RequestedDate { get; set; }
    }
}
