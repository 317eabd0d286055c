/*
 * Implements request queuing and file creation on top of Dao, wrapping each multi-step write in a
 * ScopedTransaction that commits only after every step succeeds. Reads pass straight through to
 * Dao.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IxbeZo.Data;
using IxbeZo.Files;
using IxbeZo.Records;
using IxbeZo.Requests;
using NPoco;

namespace IxbeZo.Services
{
  public class Service : IRequestService, IFileService
  {
    private readonly IDatabase db;
    private readonly Dao dataAccess;

    public Service(IDatabase db)
    {
      this.db = db;
      this.dataAccess = new Dao(db);
    }

    public void Queue(Request instance, DateTime requestedSendDate)
    {
      using (var t = new ScopedTransaction(this.db))
      {
        // The number is fetched and used in the same transaction, and it must be set before
        // Create, which stores it with the record.
        instance.SPRecordSequence = this.dataAccess.FetchUnusedRequestSequenceNumber();
        this.dataAccess.Create(instance, requestedSendDate);
        t.Commit();
      }
    }

    public Request TryGetRequest(int sequenceNumber)
    {
      return this.dataAccess.TryFindRequest(sequenceNumber);
    }

    public IEnumerable<Request> FetchPending(DateTime sendDate)
    {
      return this.dataAccess.FindPendingRequests(sendDate);
    }

    #region IFileService Members

    public void CreateRequestFile(WnoFile file)
    {
      using (var t = new ScopedTransaction(this.db))
      {
        // Must run first, because it assigns file.Header.FileSequenceNumber, which the loop uses
        // to link each request.
        this.dataAccess.CreateRequestFile(file.Header);
        // Cast throws on the first item that is not a Request, and Commit is then never reached.
        foreach (Request r in file.Cast<Request>()) 
          this.dataAccess.SetRequestFile(r, file.Header.FileSequenceNumber);
        t.Commit();
      }
    }

    
    public Header FindContaining(Request record)
    {
      // Looks up the file by the request's SPRecordSequence, and throws when no file or more than
      // one file matches.
      return this.dataAccess.GetRequestFileDetails(record.SPRecordSequence);
    }

    #endregion
  }
}
