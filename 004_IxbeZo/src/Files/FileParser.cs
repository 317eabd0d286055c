/*
 * Reads a file from disk into a WnoFile and validates it along the way. It first parses the bare
 * file name into a FileName, then reads records one at a time from the contents and requires the
 * line terminator after each one. It then checks that exactly one header starts the file and
 * exactly one trailer ends it, that the header matches the name, and that the trailer's count
 * agrees with a file built from the parsed records. Parse sets the file and parsedFilename fields,
 * which ProcessContents and FindSingle read later.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using IxbeZo.Records;

namespace IxbeZo.Files
{
  class FileParser
  {
    private FileInfo file;
    private FileName parsedFilename;

    public WnoFile Parse(string path)
    {
      this.file = new FileInfo(path);
      if (!this.file.Exists) throw new WnoFileException(path, "File does not exist.");

      this.parsedFilename = new FileName();
      // Only the name, without its directory, is parsed, and it is wrapped in a reader so the
      // field factory can read it as text.
      using (var reader = new StringReader(this.file.Name))
      {
        var factory = new WnoCompositeFactory(reader, 
          new InstantiatedFieldEnumerator(this.parsedFilename));
        
        try
        {
          factory.DeserialiseAllFields();
        }
        catch (FormatException ex)
        {
          throw new WnoFileException(this.file.FullName, "Invalid filename.", ex);
        }
      }

      using (var reader = new StreamReader(path, WnoFile.Encoding))
      {
        return this.ProcessContents(reader);
      }
    }

    private WnoFile ProcessContents(StreamReader reader)
    {
      var records = new List<Record>();
      while (!reader.EndOfStream)
      {
        Record record;
        try
        {
          // The record factory reads one record from the stream, and the line terminator after it
          // is read separately below.
          record = RecordFactory.Default.Parse(reader);
        }
        catch (Exception ex) when (ex is RecordTypeException || ex is ValidationResultException)
        {
          throw new WnoFileException(this.file.FullName, "Invalid record.", ex);
        }
        // At the end of the stream Read returns fewer characters, so a last record with no
        // terminator fails the comparison.
        string lineEnding = reader.Read(WnoFile.NewLine.Length);
        if (!lineEnding.Equals(WnoFile.NewLine, StringComparison.Ordinal)) 
          throw new WnoFileException(this.file.FullName, "Record missing end-of-line terminator");
        
        records.Add(record);
      }

      // An empty file has no first or last record, so FindSingle reports the missing header.
      var header = FindSingle<Header>(records, records.FirstOrDefault(), "first");
      var trailer = FindSingle<Trailer>(records, records.LastOrDefault(), "last");

      var comparer = new CompositeEqualityComparer();
      if (!comparer.Equals(header.FileName, this.parsedFilename))
        throw new WnoFileException(this.file.FullName, "Header and file name are inconsistent");

      // FindSingle has confirmed the header is first and the trailer last, so the middle slice is
      // the body; with 5 records, Skip(1).Take(3) keeps records 2 to 4.
      var parsedFile = new WnoFile(header, records.Skip(1).Take(records.Count - 2));

      // The new WnoFile builds its own trailer from the header and body, and its count must equal
      // the count read from the file.
      if (parsedFile.Trailer.RecordCount != trailer.RecordCount)
        throw new WnoFileException(file.FullName, "Trailer RecordCount did not match the actual number of records.");

      return parsedFile;
    }

    private TRecord FindSingle<TRecord>(IEnumerable<Record> records, Record expected, string positionName) where TRecord : Record
    {
      var onlyMatching = records.OfType<TRecord>().ToArray();
      if (onlyMatching.Length == 0)
        throw new WnoFileException(this.file.FullName, "Missing " + typeof (TRecord));

      if (onlyMatching.Length > 1)
        throw new WnoFileException(this.file.FullName, "Multiple " + typeof (TRecord) + "s defined");

      TRecord actual = onlyMatching[0];
      // Reference comparison confirms the one match sits at the required position, not just
      // anywhere in the file.
      if (!ReferenceEquals(expected, actual))
        throw new WnoFileException(this.file.FullName, "The " + positionName + " entry was not a " + typeof(TRecord));

      return actual;
    }
  }
}
