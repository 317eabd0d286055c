/*
 * NPoco mappings for inbound advice files. FileDto holds the header columns shared by file tables,
 * keyed on sequence_number. AdviceFileDto maps that header to ixbezo.infiles and carries its rows
 * as a list of AdviceDto. Each AdviceDto maps to ixbezo.responses, keyed on id.
 */
using System;
using System.Collections.Generic;
using NPoco;

namespace IxbeZo.Data
{
    [PrimaryKey("id")]
    [TableName("ixbezo.responses")]
    public class AdviceDto : RecordDto 
    {
        [Column("id")]
        public int Id { get; set; }

        /// <summary>
        /// Nullable here, unlike in RequestDto, so an advice row can be stored without an SP record
        /// sequence.
        /// </summary>
        [Column("sp_record_sequence")]
        public int? SPSequenceNumber { get; set; }

        [Column("wno_file")]
        public short WnoFile { get; set; }
    }

    [PrimaryKey("sequence_number")]
    public abstract class FileDto 
    {
        [Column("sequence_number")]
        public short Sequence { get; set; }

        [Column("creation_date")]
        public DateTime BatchDate { get; set; }

        [Column("originating_sp")]
        public string OriginatingSP { get; set; }

        [Column("receiving_sp")]
        public string ReceivingSP { get; set; }
    }

    [TableName("ixbezo.infiles")]
    public class AdviceFileDto : FileDto
    {
        public List<AdviceDto> Advice { get; set; }
    }

}
