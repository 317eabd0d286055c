using System;
using System.IO;
using IxbeZo.Codes;
using IxbeZo.Files;
using IxbeZo.Requests;

namespace IxbeZo.Example
{
    /// <summary>
    /// Builds two requests, saves them as a WNO file, loads the file back and prints what it read.
    /// </summary>
    class Program
    {
        static void Main()
        {
            var file = new WnoFile("abc", "xyz", DateTime.Today);
            file.Header.FileSequenceNumber = 1;
            file.Add(new TransferRequest { SPRecordSequence = 1, ServiceNumber = "0354445000", WholesaleRedirectionGroupCode = WholesaleRedirectionGroupCode.LocalCallsUsage, CADate = DateTime.Today });
            file.Add(new ReversalRequest { SPRecordSequence = 2, OriginalSPRecordSequence = 1, ServiceNumber = "0354445000" });

            var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "ixbezo-example"));
            var saved = file.Save(folder.FullName);
            Console.WriteLine("Saved " + saved.FullName);

            var loaded = WnoFile.Load(saved.FullName);
            foreach (var record in loaded.AllRecords)
                Console.WriteLine(record.GetType().Name + Environment.NewLine + record.ToString("f") + Environment.NewLine);
        }
    }
}
