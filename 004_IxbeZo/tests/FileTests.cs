/*
 * Tests saving and loading a WnoFile and loading a folder with WnoBatch. Each test gets a fresh
 * temp folder, which TestInitialize creates and TestCleanup deletes with all its contents.
 * MakeFile always builds the same file: two transfer requests from abc to xyz, file sequence
 * number 7 and a fixed creation date. This makes the saved name and the trailer text predictable,
 * and lets a renamed copy or an edited count fail loading.
 */
using System;
using System.IO;
using System.Linq;
using IxbeZo.Files;
using IxbeZo.Records;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace IxbeZo.Tests
{
    [TestClass]
    public class FileTests
    {
        private string folder;

        [TestInitialize]
        public void MakeFolder()
        {
            // A GUID name under the temp path gives each test its own empty folder, so
            // WnoBatch.Load sees only that test's files.
            folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
        }

        [TestCleanup]
        public void RemoveFolder()
        {
            Directory.Delete(folder, true);
        }

        private static WnoFile MakeFile()
        {
            // The collection initializer adds the two requests as body records, with sequences 1
            // and 2.
            var file = new WnoFile("abc", "xyz", new DateTime(2024, 3, 5)) { RecordTests.MakeTransfer(1), RecordTests.MakeTransfer(2) };
            file.Header.FileSequenceNumber = 7;
            return file;
        }

        [TestMethod]
        public void SaveWritesHeaderBodyAndTrailerUnderTheHeadersName()
        {
            var file = MakeFile();

            var saved = file.Save(folder);

            // The name is built from the two SP codes, W, the sequence padded to four digits
            // (0007), and the creation date as yyyyMMdd.
            Assert.AreEqual("abcxyzW000720240305", saved.Name);
            // Every record ends with CRLF, so four records split into five parts and the last part
            // is empty.
            var lines = File.ReadAllText(saved.FullName).Split("\r\n");
            Assert.AreEqual(5, lines.Length);
            Assert.AreEqual("", lines[4]);
            Assert.AreEqual(file.Header.Serialise(), lines[0]);
            // file[1] is the second body record, which sits at index 2 after the header.
            Assert.AreEqual(file[1].Serialise(), lines[2]);
            Assert.AreEqual(Trailer.ForRecords(file).Serialise(), lines[3]);
            // The trailer starts with type 99 and then the count of 2, padded to nine digits.
            StringAssert.StartsWith(lines[3], "99000000002");
        }

        [TestMethod]
        public void LoadGivesBackWhatWasSaved()
        {
            var file = MakeFile();

            var loaded = WnoFile.Load(file.Save(folder).FullName);

            Assert.AreEqual(file.Header, loaded.Header);
            CollectionAssert.AreEqual(file.AllRecords.ToList(), loaded.AllRecords.ToList());
        }

        [TestMethod]
        public void LoadRejectsAMisnamedFileAndAWrongCount()
        {
            var saved = MakeFile().Save(folder);
            // The copy is named with sequence 0008 while the header inside still holds 7, so Load
            // must reject the name.
            var misnamed = Path.Combine(folder, "abcxyzW000820240305");
            File.Copy(saved.FullName, misnamed);
            Assert.ThrowsException<WnoFileException>(() => WnoFile.Load(misnamed));

            var text = File.ReadAllText(saved.FullName);
            // Raising the trailer count to 3 while there are only two body records must fail on
            // RecordCount.
            File.WriteAllText(saved.FullName, text.Replace("99000000002", "99000000003"));
            var error = Assert.ThrowsException<WnoFileException>(() => WnoFile.Load(saved.FullName));
            StringAssert.Contains(error.Message, "RecordCount");
        }

        [TestMethod]
        public void BatchSeparatesValidAndInvalidFiles()
        {
            MakeFile().Save(folder);
            // A name too short to parse makes the file invalid.
            File.WriteAllText(Path.Combine(folder, "short"), "");
            // An empty file or one with an unknown record, whose names parse, are invalid too, not
            // a failure of the whole batch.
            File.WriteAllText(Path.Combine(folder, "abcxyzW000820240305"), "");
            // 2 characters of type plus 598 spaces make the full 600-character record with CRLF,
            // so only the unknown type 77 is wrong.
            File.WriteAllText(Path.Combine(folder, "abcxyzW000920240305"), "77" + new string(' ', 598) + "\r\n");

            var batch = WnoBatch.Load(folder);

            // Only the file that MakeFile saved is valid.
            Assert.AreEqual(MakeFile().Header, batch.Files.Single().Header);
            CollectionAssert.AreEquivalent(new[] { "short", "abcxyzW000820240305", "abcxyzW000920240305" }.Select(name => Path.Combine(folder, name)).ToArray(),
                batch.InvalidFiles.Select(error => error.Path).ToArray());
        }
    }
}
