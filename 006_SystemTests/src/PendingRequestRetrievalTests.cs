/*
 * Checks which requests Dao.FindPendingRequests returns for a given date. Setup stores one
 * request, sent today and linked to no file, and a request counts as found when any result has its
 * SPRecordSequence. The tests expect it for its send date and later dates, but not for earlier
 * dates or once it is linked to a request file, and expect a date with a time of day to throw
 * ArgumentException.
 */
using System;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using FluentAssertions;
using IxbeZo.Data;
using IxbeZo.Requests;
using IxbeZo.Records;
using IxbeZo.Codes;

namespace SystemTests
{
  [TestClass]
  public class PendingRequestRetrievalTests : DataAccessTests
  {
    private Request request;
    private DateTime requestSendDate;

    [TestInitialize]
    public void CreatePersistedRequest()
    {
      ClearTable<RequestDto>();

      request = MakeRequest();
      requestSendDate = DateTime.Today;
      Dao.Create(request, requestSendDate);
    }

    [TestMethod]
    public void ShouldntGetRequestsAssociatedWithFiles()
    {
      AssociateRequestWithFile();
      ShouldntContainRequestsFor(DateTime.Today);
    }

    private void AssociateRequestWithFile()
    {
      var file = MakeFile();
      Dao.CreateRequestFile(file);
      // Linking the request to a file is what should take it out of the pending set.
      Dao.SetRequestFile(request, file.FileSequenceNumber);
    }

    [TestMethod]
    public void ShouldGetPastRequests()
    {
      // Querying a day after the send date makes the request one from the past.
      ShouldContainRequestFor(requestSendDate + OneDay);
    }

    [TestMethod]
    public void ShouldGetPresentRequests()
    {
      ShouldContainRequestFor(requestSendDate);
    }

    [TestMethod]
    public void ShouldntGetFutureRequests()
    {
      // Querying a day before the send date makes the request lie in the future.
      ShouldntContainRequestsFor(requestSendDate - OneDay);
    }

    private void ShouldntContainRequestsFor(DateTime sendDate)
    {
      var requests = Dao.FindPendingRequests(sendDate);
      requests.Should().NotContain(MatchRequest);
    }

    private void ShouldContainRequestFor(DateTime sendDate)
    {
      var requests = this.Dao.FindPendingRequests(sendDate);
      requests.Should().Contain(MatchRequest);
    }

    private TimeSpan OneDay
    {
      get { return new TimeSpan(1, 0, 0, 0); }
    }

    private System.Linq.Expressions.Expression<Func<Request,bool>> MatchRequest
    {
      get 
      {
        // Compares by SPRecordSequence only, which is 1 for every request from MakeRequest.
        return pendingRequest => pendingRequest.SPRecordSequence == this.request.SPRecordSequence;
      }
    }

    [TestMethod]
    public void ShouldntTolerateNonMidnightTimes()
    {
      // Today plus half a day gives noon, which is not a midnight value.
      var nonMidnightTime = DateTime.Today + TimeSpan.FromDays(0.5);
      Action action = () => Dao.FindPendingRequests(nonMidnightTime);
      action.ShouldThrow<ArgumentException>();
    }
  }
}
