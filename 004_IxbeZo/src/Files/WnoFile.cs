/*
 * Represents one file as a header, a list of body records and a trailer derived from them; the
 * IList members act on the body records alone. Save writes header, body and trailer as ASCII lines
 * ending in CRLF to a file named by the header, and Load hands parsing to FileParser.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using IxbeZo.Records;
using System.IO;

namespace IxbeZo.Files
{
    public class WnoFile : IList<Record>
    {
        public static readonly Encoding Encoding = Encoding.ASCII;
        public const string NewLine = "\r\n";
        private readonly List<Record> bodyRecords;

        public Header Header { get; set; }

        /// <summary>
        /// This is the order Save writes: header first, trailer last.
        /// </summary>
        public IEnumerable<Record> AllRecords
        {
            get
            {
                return new [] { Header }.Concat(bodyRecords).Concat(new[] { Trailer });
            }
        }

        public Trailer Trailer
        {
            get
            {
                // Built from the current body records each time it is read, so it follows any Add
                // or Remove without being stored.
                return Trailer.ForRecords(bodyRecords);
            }
        }

        /// <summary>
        /// Without a creation date, the local current time is used.
        /// </summary>
        public WnoFile(string originatingSP, string receivingSP, DateTime? fileCreationDate = null)
            : this(
                new Header
                {
                    OriginatingSP = originatingSP,
                    ReceivingSP = receivingSP,
                    FileCreationDate = fileCreationDate ?? DateTime.Now
                }
            )
        {
        }

        /// <summary>
        /// Leaves Header null; a header has to be set before Save, which calls
        /// Header.BuildFilename.
        /// </summary>
        public WnoFile()
            : this(null)
        {
            bodyRecords = new List<Record>();
        }

        public WnoFile(Header header)
            : this(header, Enumerable.Empty<Record>())
        {
        }

        public WnoFile(Header header, IEnumerable<Record> bodyRecords)
        {
            Header = header;
            this.bodyRecords = bodyRecords.ToList();
        }

        public static WnoFile Load(string path)
        {
            var parser = new FileParser();
            return parser.Parse(path);
        }

        public FileInfo Save(string directory)
        {
            var filename = Header.BuildFilename();
            var dir = new DirectoryInfo(directory);
            var path = Path.Combine(dir.FullName, filename);
            // File.Create replaces an existing file of the same name, and ASCII encoding writes
            // any non-ASCII character as a question mark.
            using (var file = File.Create(path))
            using (var writer = new StreamWriter(file, Encoding) { NewLine = NewLine }) {
                foreach (var record in AllRecords) {
                    var data = record.Serialise();
                    // WriteLine appends CRLF after every record, including the trailer.
                    writer.WriteLine(data);
                }

                return new FileInfo(path);
            }
        }

        /// <summary>
        /// Index 0 is the first body record, not the header.
        /// </summary>
        public Record this[int index] { [DebuggerStepThrough] get { return this.bodyRecords[index]; } [DebuggerStepThrough] set { this.bodyRecords[index] = value; } }

        [DebuggerStepThrough]
        public int IndexOf(Record record) { return this.bodyRecords.IndexOf(record); }

        [DebuggerStepThrough]
        public void Insert(int index, Record record) { this.bodyRecords.Insert(index, record); }

        [DebuggerStepThrough]
        public void RemoveAt(int index) { this.bodyRecords.RemoveAt(index); }
        /// <summary>
        /// Count excludes the header and trailer, so a file with two body records has Count 2 and
        /// writes four lines.
        /// </summary>
        public int Count { [DebuggerStepThrough] get { return this.bodyRecords.Count; } }

        public bool IsReadOnly { [DebuggerStepThrough] get { return false; } }

        [DebuggerStepThrough]
        public void Add(Record record) { this.bodyRecords.Add(record); }

        [DebuggerStepThrough]
        public void Clear() { this.bodyRecords.Clear(); }

        [DebuggerStepThrough]
        public bool Contains(Record record) { return this.bodyRecords.Contains(record); }

        [DebuggerStepThrough]
        public void CopyTo(Record[] array, int arrayIndex) { this.bodyRecords.CopyTo(array, arrayIndex); }

        [DebuggerStepThrough]
        public bool Remove(Record record) { return this.bodyRecords.Remove(record); }

        [DebuggerStepThrough]
        public System.Collections.Generic.IEnumerator<Record> GetEnumerator() { return this.bodyRecords.GetEnumerator(); }

        [DebuggerStepThrough]
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return this.bodyRecords.GetEnumerator(); }
    }
}
