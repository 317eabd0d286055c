/*
 * Uses Service to queue a transfer request and a reversal that refers to the transfer's
 * SPRecordSequence. It fetches the requests pending today into a WnoFile and passes that file to
 * CreateRequestFile. It then saves the file to a temp folder, loads it back and prints each
 * record.
 */
using System;
using System.IO;
using IxbeZo.Codes;
using IxbeZo.Files;
using IxbeZo.Requests;
using IxbeZo.Services;
using NPoco;
using SqlServerStandIn;

namespace IxbeZo.Example
{
    /// <summary>
    /// Queues two requests on the SQL Server stand-in, fetches them pending, puts them into a
    /// numbered request file, saves it, loads it back and prints what it read.
    /// </summary>
    class Program
    {
        static void Main()
        {
            using (var db = new Database("Database=example;Script=ixbezo.sql", DatabaseType.SqlServer2008, StandInProviderFactory.Instance))
            {
                var service = new Service(db);
                var transfer = new TransferRequest { ServiceNumber = "0354445000", WholesaleRedirectionGroupCode = WholesaleRedirectionGroupCode.LocalCallsUsage, CADate = DateTime.Today };
                service.Queue(transfer, DateTime.Today);
                // The reversal is queued after the transfer, and it reads
                // transfer.SPRecordSequence only after the transfer's Queue call has run.
                service.Queue(new ReversalRequest { OriginalSPRecordSequence = transfer.SPRecordSequence, ServiceNumber = "0354445000" }, DateTime.Today);

                var file = new WnoFile("abc", "xyz", DateTime.Today);
                foreach (var request in service.FetchPending(DateTime.Today))
                    file.Add(request);
                service.CreateRequestFile(file);

                // CreateDirectory also returns a folder that already exists, so repeated runs
                // reuse the same folder.
                var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "ixbezo-example"));
                var saved = file.Save(folder.FullName);
                Console.WriteLine("Saved " + saved.FullName);

                var loaded = WnoFile.Load(saved.FullName);
                // Each record is printed as its class name, then its "f" text, then a blank line.
                foreach (var record in loaded.AllRecords)
                    Console.WriteLine(record.GetType().Name + Environment.NewLine + record.ToString("f") + Environment.NewLine);
            }
        }
    }
}
