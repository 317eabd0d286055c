/*
 * Checks Dao.TryFindRequest against an emptied request table: an unknown number yields null rather
 * than an exception, and a stored request comes back equal to the one created.
 */
using System;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using IxbeZo.Data;
using IxbeZo.Requests;
using IxbeZo.Codes;
using FluentAssertions;

namespace SystemTests
{
  [TestClass]
  public class RequestRetrievalTests : DataAccessTests
  {
    [TestInitialize]
    public void ClearData()
    {
      ClearTable<RequestDto>();
    }

    [TestMethod]
    public void ShouldReturnNullForNonExistant()
    {
      // The table was just emptied, so number 0 cannot match a row.
      var request = Dao.TryFindRequest(0);
      request.Should().BeNull();
    }

    [TestMethod]
    public void ShouldWork()
    {
      var request = MakeRequest();
      Dao.Create(request, DateTime.Today);
      var fetchedRequest = Dao.TryFindRequest(request.SPRecordSequence);
      fetchedRequest.Should().Be(request);
    }
  }
}
