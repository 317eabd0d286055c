/*
 * Gives each test its own database connection inside a serializable transaction, which is rolled
 * back after the test so inserts and deletes never carry over between tests. Subclasses reach the
 * database through the Dao and Service properties, which wrap that one connection. MakeRequest and
 * MakeFile supply fixed sample records. ConnectToDatabase must run before any other instance
 * member, since each uses the database field it sets.
 */
using System;
using IxbeZo.Data;
using System.Data;
using IxbeZo.Requests;
using IxbeZo.Records;
using IxbeZo.Codes;
using IxbeZo.Services;
using NPoco;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using FluentAssertions;
using SqlServerStandIn;

namespace SystemTests
{
    [TestClass]
    public abstract class DataAccessTests
    {
      private IDatabase database;

      public TestContext TestContext { get; set; }

      [TestInitialize]
      public void ConnectToDatabase()
      {
        // The connection string comes from the test run's properties under the key
        // "ConnectionString".
        database = new NPoco.Database((string)TestContext.Properties["ConnectionString"], DatabaseType.SqlServer2008, StandInProviderFactory.Instance);
        database.BeginTransaction(IsolationLevel.Serializable);
      }

      [TestCleanup]
      public void DisconnectFromDatabase()
      {
        // Rolling back undoes every ClearTable and insert made during the test.
        database.AbortTransaction();
        database.Dispose();
      }

      public void ClearTable<TTable>()
      {
        // Deletes rows of TTable's table inside the open transaction, so DisconnectFromDatabase's
        // rollback restores them.
        database.Delete<TTable>(string.Empty);
      }

      public Dao Dao
      {
        get
        {
          // A new Dao is built on each access, but all of them share the same connection and
          // transaction.
          return new Dao(this.database);
        }
      }

      public Service Service
      {
        get { return new Service(this.database); }
      }

      public static Request MakeRequest()
      {
        return new TransferRequest
        {
          SPRecordSequence = 1,
          ServiceNumber = "0354445000",
          WholesaleRedirectionGroupCode = WholesaleRedirectionGroupCode.DalvedorRspCode,
          CADate = DateTime.Today
        };
      }

      /// <summary>
      /// FileSequenceNumber is left at its default; RequestFileTests checks that CreateRequestFile
      /// replaces it.
      /// </summary>
      public static Header MakeFile()
      {
        return new Header
        {
          FileCreationDate = DateTime.Today,
          OriginatingSP = "one",
          ReceivingSP = "two"
        };
      }

      public void PersistOnly(Request request, DateTime sendDate)
      {
        // Emptying the request table first leaves this request as the only row.
        ClearTable<RequestDto>();
        Dao.Create(request, sendDate);
      }
    }
}
