/*
 * Wraps an NPoco database and runs each operation as a stored-procedure call, passing parameters
 * through anonymous objects. Request and response records are stored as XML from
 * XmlRecordSerialiser and read back by deserialising each row's Data column, while file details
 * travel as plain columns mapped into Header. Outbound request files get their sequence number
 * from the database through an output parameter, which is written back into the caller's Header.
 * Date arguments are checked with EnsureIsDate before the query runs.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using IxbeZo.Files;
using IxbeZo.Records;
using IxbeZo.Requests;
using IxbeZo.Responses;
using NPoco;

namespace IxbeZo.Data
{
  /// <summary>
  /// Data access for the exchange tables; every call goes through a stored procedure in the
  /// ixbezo schema and takes dates that carry no time of day.
  /// </summary>
  public class Dao
  {
    private readonly IDatabase db;

    public Dao(IDatabase db)
    {
      this.db = db;
    }


    public void CreateRequestFile(Header details)
    {
      // The SqlParameter object itself is passed, so create_outfile can write the new SmallInt
      // sequence number back into it.
      var sequenceNumber = new SqlParameter { SqlDbType = SqlDbType.SmallInt, Direction = ParameterDirection.Output };
      db.Execute(
          @"exec ixbezo.create_outfile @process_date, @originating_sp, @receiving_sp, @sequence_number out;",
          new
          {
              process_date = details.FileCreationDate,
              originating_sp = details.OriginatingSP,
              receiving_sp = details.ReceivingSP,
              sequence_number = sequenceNumber
          });
      // This changes the caller's Header, so anything that links records to the file must read
      // FileSequenceNumber after this call.
      details.FileSequenceNumber = (short)sequenceNumber.Value;
    }

    /// <summary>
    /// Records an inbound file under the sequence number already held in the Header, unlike
    /// CreateRequestFile, which gets a number from the database.
    /// </summary>
    public void CreateAdviceFile(Header details)
    {
      db.Execute(
        @"exec ixbezo.create_infile @sequence_number, @creation_date, @originating_sp, @receiving_sp;",
        new
        {
          sequence_number = details.FileSequenceNumber,
          creation_date = details.FileCreationDate,
          originating_sp = details.OriginatingSP,
          receiving_sp = details.ReceivingSP
        });
    }

    /// <summary>
    /// The response is stored as serialised XML, keyed by its SP record sequence and linked to the
    /// given file sequence number.
    /// </summary>
    public void Create(Response instance, short fileSequenceNumber)
    {
      db.Execute(@"exec ixbezo.create_response @sp_record_sequence, @wno_file, @record;", 
        new
        {
          sp_record_sequence = instance.SPRecordSequence,
          wno_file = fileSequenceNumber,
          record = XmlRecordSerialiser.Serialise(instance)
        });
    }

    private class DtoAndAdvice
    {
      public AdviceFileDto File { get; set; }
      public AdviceDto Advice { get; set; }
    }

    public WnoFile[] GetAdviceFiles(DateTime fileDate)
    {
      fileDate.EnsureIsDate();

      // Rows are grouped into one file per distinct Sequence, with each row's advice collected
      // under it.
      var files = db.FetchOneToMany<AdviceFileDto>(
        file => file.Advice, file => file.Sequence,
        @"exec ixbezo.get_infile @file_date;", new { file_date = fileDate }
        );

      // Each grouped AdviceFileDto is turned into a WnoFile by the Map overload at the end of the
      // class.
      return files.Select(Map).ToArray();
    }

    public Header GetRequestFileDetails(int recordSequence)
    {
        var result = from record in db.Query<RequestFileDto>(@"exec ixbezo.get_outfile_details @sequence;", new { sequence = recordSequence })
                     select Map(record);

        // Single throws InvalidOperationException when the procedure returns no row or more than
        // one row.
        return result.Single(); // RecordSequence must be unique to return a valid file
    }

    public Request[] FindPendingRequests(DateTime sendDate)
    {
      sendDate.EnsureIsDate();

      var results = db.Query<RequestDto>(
        @"exec ixbezo.get_pending_requests @send_date;", new { send_date = sendDate });

      // Each row's XML is deserialised and cast to Request, and a stored record of another type
      // makes the cast throw.
      return results.Select(Map<Request>).ToArray();
    }

    public Request TryFindRequest(int sequenceNumber)
    {
      var results = db.Query<RequestDto>(
        @"exec ixbezo.get_request @sp_sequence_number;", new {sp_sequence_number = sequenceNumber});

      // Returns null when no request has that number, and throws if more than one row matches.
      return results.Select(Map<Request>).SingleOrDefault();
    }

    /// <summary>
    /// Service.Queue calls this inside a transaction and assigns the result to the request before
    /// Create stores it.
    /// </summary>
    public int FetchUnusedRequestSequenceNumber()
    {
      return db.ExecuteScalar<int>(@"exec ixbezo.next_request_sequence;");
    }

    /// <summary>
    /// SPRecordSequence must already be set on the instance, because it is stored together with the
    /// XML.
    /// </summary>
    public void Create(Request instance, DateTime requestedSendDate)
    {
      requestedSendDate.EnsureIsDate();
      
      db.Execute(@"exec ixbezo.queue_request @sp_record_sequence, @record, @requested_date;",
                 new
                 {
                     sp_record_sequence = instance.SPRecordSequence,
                     record = XmlRecordSerialiser.Serialise(instance),
                     requested_date = requestedSendDate
                 });
    }

    /// <summary>
    /// Links a request that is already queued to an outbound file through the file's sequence
    /// number.
    /// </summary>
    public void SetRequestFile(Request instance, short fileSequenceNumber)
    {
      db.Execute(@"exec ixbezo.set_request_file @sp_record_sequence, @wno_file;",
                 new
                 {
                     sp_record_sequence = instance.SPRecordSequence,
                     wno_file = fileSequenceNumber
                 });
    }

    /// <summary>
    /// Deserialises the XML in Data, and the cast throws when the stored record is not a TRecord.
    /// </summary>
    private TRecord Map<TRecord>(RecordDto dto) where TRecord : Record
    {
      return (TRecord)XmlRecordSerialiser.Deserialise(dto.Data);
    }

    /// <summary>
    /// Copies the columns into a new Header, and is used both for outbound file details and,
    /// through the FileDto cast, for advice files.
    /// </summary>
    private Header Map(FileDto dto)
    {
      return new Header
             {
               FileSequenceNumber = dto.Sequence,
               FileCreationDate = dto.BatchDate,
               OriginatingSP = dto.OriginatingSP,
               ReceivingSP = dto.ReceivingSP
             };
    }

    private WnoFile Map(AdviceFileDto dto)
    {
      // Each advice row becomes a Response; a file with no advice rows, whose list NPoco leaves
      // null, yields an empty body.
      return new WnoFile(Map((FileDto)dto), (dto.Advice ?? Enumerable.Empty<AdviceDto>()).Select(Map<Response>));
    }
  }
}
