/*
 * Tests Record through TransferRequest. It covers fixed-width text with fields in declared order
 * and validation that gathers every error into one ValidationResultException. It also covers
 * parsing through RecordFactory.Default by the leading type code, an XML round trip, and equality,
 * hashing and ToString formats. MakeTransfer builds an identical request on each call, so two
 * calls compare equal, and FileTests and RuleTests reuse it as a valid base record.
 */
using System;
using System.Linq;
using IxbeZo.Codes;
using IxbeZo.Data;
using IxbeZo.Records;
using IxbeZo.Requests;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace IxbeZo.Tests
{
    [TestClass]
    public class RecordTests
    {
        /// <summary>
        /// The sequence parameter lets callers make requests that differ only in SPRecordSequence;
        /// 0 and -1 are used to test the empty and invalid cases.
        /// </summary>
        internal static TransferRequest MakeTransfer(int sequence = 42)
        {
            return new TransferRequest
            {
                SPRecordSequence = sequence,
                ServiceNumber = "0354445000",
                WholesaleRedirectionGroupCode = WholesaleRedirectionGroupCode.LongDistanceUsage,
                CADate = new DateTime(2024, 3, 5)
            };
        }

        [TestMethod]
        public void SerialisesToSixHundredCharactersInDeclaredOrder()
        {
            var serialised = MakeTransfer().Serialise();

            // Record.Size is 39 filled characters plus 561 trailing spaces.
            Assert.AreEqual(Record.Size, serialised.Length);
            // Type 10, sequence, service number, group code, date, then padding.
            Assert.AreEqual("10" + "000000042" + "0354445000       " + "002" + "20240305", serialised.Substring(0, 39));
            Assert.AreEqual(new string(' ', 561), serialised.Substring(39));
            // The "p" format gives exactly the Serialise text.
            Assert.AreEqual(serialised, MakeTransfer().ToString("p"));
        }

        [TestMethod]
        public void InvalidRecordThrowsEveryErrorAtOnce()
        {
            var request = MakeTransfer();
            request.ServiceNumber = null;
            // 77 is cast into the enum, and validation rejects it as an unrecognised value.
            request.WholesaleRedirectionGroupCode = (WholesaleRedirectionGroupCode)77;

            var error = Assert.ThrowsException<ValidationResultException>(() => request.Serialise());

            var byField = error.ByField();
            // Both errors come out of one throw, the missing number and the bad code, rather than
            // only the first found.
            Assert.AreEqual(2, error.InnerExceptions.Count);
            Assert.IsInstanceOfType(byField["ServiceNumber"].Single(), typeof(FieldValueMissingException));
            StringAssert.Contains(byField["WholesaleRedirectionGroupCode"].Single().Message, "Unrecognised value");
            // ByType groups the errors by exception class; only the code error is
            // FieldValueInvalidException.
            Assert.AreEqual(1, error.ByType()[typeof(FieldValueInvalidException)].Count());
        }

        [TestMethod]
        public void ParsesTheRecordItsTypeCodeNames()
        {
            var serialised = MakeTransfer().Serialise();

            // Parsing as the base Request still gives a TransferRequest, because the leading code
            // 10 chooses the class.
            var record = RecordFactory.Default.Parse<Request>(serialised);

            Assert.IsInstanceOfType(record, typeof(TransferRequest));
            Assert.AreEqual(MakeTransfer(), record);
        }

        [TestMethod]
        public void ParseRejectsMalformedNumbersAndUnknownOrUnexpectedTypes()
        {
            var serialised = MakeTransfer().Serialise();

            // Characters 2 to 10 hold the nine-digit SPRecordSequence; an x in its last place must
            // be reported on that field.
            var malformed = serialised.Substring(0, 2) + "00000004x" + serialised.Substring(11);
            var error = Assert.ThrowsException<ValidationResultException>(() => RecordFactory.Default.Parse<TransferRequest>(malformed));
            Assert.IsTrue(error.ByField()["SPRecordSequence"].Any(invalid => invalid.GetType() == typeof(FieldValueInvalidException)));

            var header = new Header { FileCreationDate = new DateTime(2024, 3, 5), FileSequenceNumber = 7, OriginatingSP = "abc", ReceivingSP = "xyz" }.Serialise();
            // Position 20 falls inside FileIdentifier, so the changed character is caught as that
            // field's only error.
            var wrongIdentifier = header.Substring(0, 20) + "X" + header.Substring(21);
            error = Assert.ThrowsException<ValidationResultException>(() => RecordFactory.Default.Parse<Header>(wrongIdentifier));
            Assert.AreEqual("FileIdentifier", error.GetValidationExceptions().Single().Field);

            // Type code 98 does not resolve to a record class here.
            Assert.ThrowsException<RecordTypeException>(() => RecordFactory.Default.Parse<Record>("98" + serialised.Substring(2)));
            // A well-formed transfer asked for as StatusRequest fails on its type code before any
            // field is checked.
            Assert.ThrowsException<RecordTypeException>(() => RecordFactory.Default.Parse<StatusRequest>(serialised));
        }

        [TestMethod]
        public void XmlRoundTripGivesAnEqualRecord()
        {
            var request = MakeTransfer();

            var xml = XmlRecordSerialiser.Serialise(request);

            // The untyped Deserialise works out the record class from the XML alone.
            Assert.AreEqual(request, XmlRecordSerialiser.Deserialise(xml));
            Assert.AreEqual(request, XmlRecordSerialiser.Deserialise<TransferRequest>(xml));
        }

        [TestMethod]
        public void EqualityHashAndFieldText()
        {
            var request = MakeTransfer();

            // == and != compare the records field by field, not by reference.
            Assert.IsTrue(request == MakeTransfer());
            Assert.AreEqual(request.GetHashCode(), MakeTransfer().GetHashCode());
            Assert.IsTrue(request != MakeTransfer(43));
            // The same sequence in a different record type is still unequal.
            Assert.AreNotEqual<Record>(request, new StatusRequest { SPRecordSequence = 42 });

            var lines = request.ToString("F").Split(Environment.NewLine);
            // "F" gives one "Name: value" line per field, starting with RecordType, with
            // ServiceNumber on the third line.
            Assert.AreEqual(request.GetOrderedFields().Count(), lines.Length);
            Assert.AreEqual("RecordType: 10", lines[0]);
            Assert.AreEqual("ServiceNumber: 0354445000", lines[2]);
            // An unknown format letter throws FormatException.
            Assert.ThrowsException<FormatException>(() => request.ToString("x"));
        }
    }
}
