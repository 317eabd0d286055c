/*
 * Checks request persistence through Dao: a request stored with yesterday's send date is read back
 * equal, FetchUnusedRequestSequenceNumber avoids the number already stored, and linking a request
 * to a newly created file runs without error.
 */
using System;
using IxbeZo.Data;
using IxbeZo.Requests;
using IxbeZo.Records;
using IxbeZo.Codes;
using FluentAssertions;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace SystemTests
{
  [TestClass]
  public class RequestTests : DataAccessTests
  {
    
    [TestMethod]
    public void PersistenceShouldWork()
    {
      var request = MakeRequest();
      var today = DateTime.Today;
      var yesterday = today.AddDays(-1);
      // The send date is yesterday at midnight.
      PersistOnly(request, yesterday.Date);
      var fetchedRequest = Dao.TryFindRequest(request.SPRecordSequence);
      fetchedRequest.Should().Be(request);
    }

    [TestMethod]
    public void NewSequenceNumbersShouldBeUnused()
    {
      var request = MakeRequest();
      PersistOnly(request, DateTime.Today);
      var newNumber = Dao.FetchUnusedRequestSequenceNumber();
      // The stored request has number 1 from MakeRequest, so the new number must be something
      // else.
      newNumber.Should().NotBe(request.SPRecordSequence);
    }

    [TestMethod]
    public void SettingFileShouldWork()
    {
      var request = MakeRequest();
      PersistOnly(request, DateTime.Today);

      var file = MakeFile();
      Dao.CreateRequestFile(file);

      // No assertion follows; the test passes as long as this call does not throw.
      Dao.SetRequestFile(request, file.FileSequenceNumber);
    }

  }
}
