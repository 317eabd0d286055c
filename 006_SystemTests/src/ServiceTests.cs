/*
 * System tests of the Service's request jobs, built on DataAccessTests. Each test starts with the
 * RequestDto table cleared. It queues requests from MakeRequest and then checks what the Service
 * returns and, through Dao, what was stored.
 */
using System;
using System.Linq;
using FluentAssertions;
using IxbeZo.Data;
using IxbeZo.Files;
using IxbeZo.Requests;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace SystemTests
{
  /// <summary>
  /// The Service's jobs, on an empty request table.
  /// </summary>
  [TestClass]
  public class ServiceTests : DataAccessTests
  {
    [TestInitialize]
    public void ClearRequests()
    {
      // Clearing before every test keeps earlier tests' requests out of FetchPending results and
      // sequence lookups.
      ClearTable<RequestDto>();
    }

    [TestMethod]
    public void QueueNumbersAndStoresEachRequest()
    {
      var first = MakeRequest();
      var second = MakeRequest();

      Service.Queue(first, DateTime.Today);
      Service.Queue(second, DateTime.Today);

      // Queue sets SPRecordSequence on the request object itself, so two queued requests must end
      // up with different numbers.
      second.SPRecordSequence.Should().NotBe(first.SPRecordSequence);
      Dao.TryFindRequest(second.SPRecordSequence).Should().Be(second);
    }

    [TestMethod]
    public void TryGetRequestFindsAQueuedRequestOrNone()
    {
      var request = MakeRequest();
      Service.Queue(request, DateTime.Today);

      Service.TryGetRequest(request.SPRecordSequence).Should().Be(request);
      // With one request in an emptied table, the next sequence number belongs to no request.
      Service.TryGetRequest(request.SPRecordSequence + 1).Should().BeNull();
    }

    [TestMethod]
    public void FetchPendingGivesTheRequestsDueByTheDate()
    {
      var due = MakeRequest();
      var later = MakeRequest();
      Service.Queue(due, DateTime.Today);
      Service.Queue(later, DateTime.Today.AddDays(2));

      // "due" is due today and "later" two days on, so a cut-off of tomorrow includes only "due".
      // Equal checks both content and order.
      Service.FetchPending(DateTime.Today.AddDays(1)).Should().Equal(due);
    }

    [TestMethod]
    public void CreateRequestFileNumbersTheFileAndTakesItsRequestsOutOfPending()
    {
      var request = MakeRequest();
      Service.Queue(request, DateTime.Today);
      var file = new WnoFile(MakeFile(), Service.FetchPending(DateTime.Today));

      Service.CreateRequestFile(file);

      file.Header.FileSequenceNumber.Should().BeGreaterThan(0);
      // Once filed, the queued request no longer shows as pending for the same date.
      Service.FetchPending(DateTime.Today).Should().BeEmpty();
      Dao.GetRequestFileDetails(request.SPRecordSequence).FileSequenceNumber.Should().Be(file.Header.FileSequenceNumber);
    }

    [TestMethod]
    public void FindContainingGivesTheHeaderOfTheRequestsFile()
    {
      var request = MakeRequest();
      Service.Queue(request, DateTime.Today);
      var file = new WnoFile(MakeFile(), new[] { request });
      Service.CreateRequestFile(file);

      Service.FindContaining(request).Should().Be(file.Header);

      var unfiled = MakeRequest();
      // The unfiled request was never queued, and its sequence matches no stored request, so
      // FindContaining is expected to throw rather than return null.
      unfiled.SPRecordSequence = request.SPRecordSequence + 1;
      Action notInAFile = () => Service.FindContaining(unfiled);
      notInAFile.ShouldThrow<InvalidOperationException>();
    }
  }
}
