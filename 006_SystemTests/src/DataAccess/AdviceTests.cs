/*
 * Checks that advice files written through Dao come back from GetAdviceFiles as WnoFile values
 * equivalent to what was stored, both with one advice record and with none. Before each test the
 * advice tables are emptied and a single file header for today, with sequence number 1, is
 * created. MSTest runs the base class's TestInitialize first, so the transaction is already open
 * here.
 */
using System;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using IxbeZo.Advices;
using IxbeZo.Records;
using IxbeZo.Files;
using FluentAssertions;
using IxbeZo.Codes;
using IxbeZo.Data;

namespace SystemTests.DataAccess
{
  [TestClass]
  public class AdviceTests : DataAccessTests
  {
    private Header fileDetails;

    [TestInitialize]
    public void SetEmptyFile()
    {
      // Both tables are emptied so GetAdviceFiles can only see the file created below.
      this.ClearTable<AdviceDto>();
      this.ClearTable<AdviceFileDto>();

      fileDetails = new Header
      {
        FileCreationDate = DateTime.Today,
        FileSequenceNumber = 1,
        OriginatingSP = "org",
        ReceivingSP = "rcv"
      };
      Dao.CreateAdviceFile(fileDetails);
    }

    [TestMethod]
    public void FilesShouldRoundTrip()
    {
      var advice = new InvalidFormattedRequestAdvice
      {
        InvalidRecord = "aoeuaoeu"
      };
      // The advice is tied to its file through the file's sequence number, 1 here.
      Dao.Create(advice, fileDetails.FileSequenceNumber);

      var files = Dao.GetAdviceFiles(fileDetails.FileCreationDate);
      var expected = new WnoFile(fileDetails, new[] { advice });
      // The result must hold exactly one file, matching header and advice list.
      files.ShouldAllBeEquivalentTo(new[] { expected });
    }
    
    [TestMethod]
    public void SupportsEmptyFiles()
    {
      var files = Dao.GetAdviceFiles(fileDetails.FileCreationDate);
      var expected = new WnoFile(fileDetails);
      files.ShouldAllBeEquivalentTo(new[] { expected });
    }
  }
}
