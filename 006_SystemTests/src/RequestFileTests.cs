/*
 * Checks request file headers: CreateRequestFile gives the header passed in a new
 * FileSequenceNumber, looking up a file for request number 0 throws, and the header linked to a
 * request is read back equal to the one created.
 */
using System;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using FluentAssertions;
using IxbeZo.Records;
using IxbeZo.Requests;
using IxbeZo.Codes;

namespace SystemTests
{
  [TestClass]
  public class RequestFileTests : DataAccessTests
  {
    [TestMethod]
    public void PersistenceShouldSetNewSequenceNumber()
    {
      var file = MakeFile();
      var oldSequenceNumber = file.FileSequenceNumber;
      Dao.CreateRequestFile(file);
      // MakeFile leaves the number at its default, so any assigned value must differ from it.
      file.FileSequenceNumber.Should().NotBe(oldSequenceNumber);
    }

    [TestMethod]
    public void FindFileShouldFailWhenNotApplicable()
    {
      Action action = () => Dao.GetRequestFileDetails(0);
      action.ShouldThrow<Exception>();
    }

    [TestMethod]
    public void ShouldRoundTrip()
    {
      var request = MakeRequest();
      PersistOnly(request, DateTime.Today);

      var inFile = MakeFile();
      Dao.CreateRequestFile(inFile);
      Dao.SetRequestFile(request, inFile.FileSequenceNumber);

      // The lookup is keyed by the request's sequence number, not the file's.
      Header outFile = Dao.GetRequestFileDetails(request.SPRecordSequence);
      outFile.Should().Be(inFile);
    }
  }
}
