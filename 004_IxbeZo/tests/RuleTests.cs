/*
 * Checks the rules each record applies in OnValidate beyond its fixed layout. Some fields become
 * required or invalid depending on a class, loss, rejection, status-response or address-type code.
 * Some numeric codes accept only a range. Zero numbers, default dates and over-wide values are
 * counted in set ways. Errors turns a Validation into "Field Missing" or "Field Invalid" strings
 * in report order, so each assertion fixes which errors appear, their order, and any repeats when
 * two checks flag the same field.
 */
using System;
using System.Linq;
using IxbeZo.Advices;
using IxbeZo.Codes;
using IxbeZo.Records;
using IxbeZo.Requests;
using IxbeZo.Responses;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace IxbeZo.Tests
{
    [TestClass]
    public class RuleTests
    {
        /// <summary>
        /// Each error as "Field Missing" or "Field Invalid", in the order the record reports them.
        /// </summary>
        private static string[] Errors(Record record)
        {
            // OnValidate fills a fresh Validation and hands back the collected errors, unlike
            // Serialise, which throws them.
            var results = new Validation();
            record.OnValidate(results);
            return results.Errors
                .Select(error => error.Field + (error is FieldValueMissingException ? " Missing" : " Invalid"))
                .ToArray();
        }

        /// <summary>
        /// MakeGain fills the fields a gain needs, with BusResIndicator "R"; each case then changes
        /// only the class code or the indicator.
        /// </summary>
        private static GainAdvice MakeGain(ClassCode classCode)
        {
            return new GainAdvice
            {
                ServiceNumber = "0354445000",
                WholesaleRedirectionGroupCode = WholesaleRedirectionGroupCode.LocalCallsUsage,
                CompletionDate = new DateTime(2024, 3, 5),
                ClassCode = classCode,
                BusResIndicator = "R"
            };
        }

        [TestMethod]
        public void GainAdviceRequirementsFollowTheClassCode()
        {
            var transfer = MakeGain(ClassCode.Transfer);
            // For a transfer gain, the unset SPRecordSequence is required, and so is the indicator
            // once it is removed.
            transfer.BusResIndicator = null;
            CollectionAssert.AreEqual(new[] { "SPRecordSequence Missing", "BusResIndicator Missing" }, Errors(transfer));

            // A new gain also needs locality, state and postcode.
            CollectionAssert.AreEqual(new[] { "Locality Missing", "State Missing", "Postcode Missing" }, Errors(MakeGain(ClassCode.New)));
            // A change of number needs the old service number.
            CollectionAssert.AreEqual(new[] { "OldServiceNumber Missing" }, Errors(MakeGain(ClassCode.ChangeOfNumber)));

            var wrongIndicator = MakeGain(ClassCode.DefaultGain);
            // "X" is not an accepted indicator, so it is reported as invalid, not missing.
            wrongIndicator.BusResIndicator = "X";
            CollectionAssert.AreEqual(new[] { "BusResIndicator Invalid" }, Errors(wrongIndicator));
            // For a default gain the indicator may be left out.
            wrongIndicator.BusResIndicator = null;
            CollectionAssert.AreEqual(new string[0], Errors(wrongIndicator));
        }

        [TestMethod]
        public void LossAndRejectionAdvicesRequireTheirSequenceOrGainingSP()
        {
            var loss = new LossAdvice { ServiceNumber = "0354445000", WholesaleRedirectionGroupCode = WholesaleRedirectionGroupCode.OtherUsage, LossDate = DateTime.Today, LossCode = LossCode.Transfer };
            // A transfer loss must name the gaining SP.
            CollectionAssert.AreEqual(new[] { "GainingSP Missing" }, Errors(loss));
            // A reversal loss instead needs the sequence it refers to.
            loss.LossCode = LossCode.Reversal;
            CollectionAssert.AreEqual(new[] { "SPRecordSequence Missing" }, Errors(loss));

            // Loss code 4 requires the sequence, while code 2 is rejected outright.
            var longDistanceLoss = new LongDistancePackageRedirectionLossAdvice { ServiceNumber = "0354445000", LossDate = DateTime.Today, LossCode = 4 };
            CollectionAssert.AreEqual(new[] { "SPRecordSequence Missing" }, Errors(longDistanceLoss));
            longDistanceLoss.LossCode = 2;
            CollectionAssert.AreEqual(new[] { "LossCode Invalid" }, Errors(longDistanceLoss));

            // Class code 8 requires the sequence, 1 needs nothing more, and 5 is rejected.
            var completion = new LongDistancePackageRedirectionCompletionAdvice { ServiceNumber = "0354445000", CompletionDate = DateTime.Today, ClassCode = 8 };
            CollectionAssert.AreEqual(new[] { "SPRecordSequence Missing" }, Errors(completion));
            completion.ClassCode = 1;
            CollectionAssert.AreEqual(new string[0], Errors(completion));
            completion.ClassCode = 5;
            CollectionAssert.AreEqual(new[] { "ClassCode Invalid" }, Errors(completion));

            var rejection = new RejectionAdvice { ServiceNumber = "0354445000", RejectionDate = DateTime.Today, RejectionCode = RejectionCode.InactiveService };
            // SPRecordSequence is reported twice because two separate checks each flag it.
            CollectionAssert.AreEqual(new[] { "SPRecordSequence Missing", "SPRecordSequence Missing" }, Errors(rejection));
        }

        [TestMethod]
        public void StatusRequestCodeMustNotExceedThree()
        {
            // A status request with code 3 and every other field set passes.
            var request = new StatusRequest { SPRecordSequence = 1, OldSPRecordSequence = 2, ServiceNumber = "0354445000", WnoFileSentDate = DateTime.Today, WnoFileSentSequenceNumber = 3, StatusRequestCode = 3 };
            CollectionAssert.AreEqual(new string[0], Errors(request));

            // 4 is the first value past the accepted range.
            request.StatusRequestCode = 4;
            CollectionAssert.AreEqual(new[] { "StatusRequestCode Invalid" }, Errors(request));
        }

        [TestMethod]
        public void StatusResponseNeedsTheAdvisingFileForAdvisedCodes()
        {
            // An already-advised code needs the date and sequence of the file that advised it.
            var response = new StatusResponse { SPRecordSequence = 1, ResponseCode = StatusRequestResponseCode.AlreadyFinalisedAndAdvised, ResponseDate = DateTime.Today };
            CollectionAssert.AreEqual(new[] { "WnoFileSentDate Missing", "WnoFileSentSequenceNumber Missing" }, Errors(response));

            // Pending investigation needs neither of those fields.
            response.ResponseCode = StatusRequestResponseCode.PendingFurtherInvestigation;
            CollectionAssert.AreEqual(new string[0], Errors(response));

            // An unset code, whether left at 0 or read as "00", is missing (the layout, then the rule).
            var unset = new StatusResponse { SPRecordSequence = 5, ResponseDate = DateTime.Today };
            CollectionAssert.AreEqual(new[] { "ResponseCode Missing", "ResponseCode Missing" }, Errors(unset));
            var serialised = response.Serialise();
            // Characters 23 and 24 hold the two-digit ResponseCode, after type (2), sequence (9)
            // and the 12-character sent-file span. "00" there parses as unset, so every error is a
            // missing ResponseCode.
            var error = Assert.ThrowsException<ValidationResultException>(() => RecordFactory.Default.Parse<StatusResponse>(serialised.Substring(0, 23) + "00" + serialised.Substring(25)));
            Assert.IsTrue(error.GetValidationExceptions().All(e => e is FieldValueMissingException && e.Field == "ResponseCode"));
        }

        /// <summary>
        /// Fills the bill fields and the rest a migration needs, but leaves the service locality,
        /// state, postcode and street fields empty, so each case shows the address rules alone.
        /// </summary>
        private static MigrationRequest MakeMigration(string addressType)
        {
            return new MigrationRequest
            {
                SPRecordSequence = 1,
                ServiceNumber = "0354445000",
                WholesaleRedirectionGroupCode = WholesaleRedirectionGroupCode.LocalCallsUsage,
                BillName = "A Person",
                BillAddress1 = "1 Main St",
                BillLocality = "Town",
                BillPostcode = 3000,
                ServiceAddressType = addressType,
                EffectiveBillDate = DateTime.Today
            };
        }

        [TestMethod]
        public void MigrationAddressRulesFollowTheAddressType()
        {
            // The layout reports the three mandatory service fields, and the address rules again.
            var mandatory = new[] { "ServiceLocality Missing", "ServiceState Missing", "ServicePostcode Missing" };
            // For "LOT", the type number and street name are also required, and they sit between
            // the two reports of the mandatory fields.
            CollectionAssert.AreEqual(mandatory.Concat(new[] { "ServiceAddressTypeNumber Missing", "ServiceStreetName Missing" }).Concat(mandatory).ToArray(), Errors(MakeMigration("LOT")));

            var lotWithStreet = MakeMigration("LOT");
            lotWithStreet.ServiceAddressTypeNumber = 12;
            lotWithStreet.ServiceStreetName = "Main";
            lotWithStreet.ServiceLocality = "Town";
            lotWithStreet.ServiceState = "VIC";
            lotWithStreet.ServicePostcode = 3000;
            // With the number and street set, "LOT" still needs the street type.
            CollectionAssert.AreEqual(new[] { "ServiceStreetType Missing" }, Errors(lotWithStreet));

            var postOfficeBox = MakeMigration("POB");
            postOfficeBox.ServiceLocality = "Town";
            postOfficeBox.ServiceState = "VIC";
            postOfficeBox.ServicePostcode = 3000;
            // "POB" needs its type number but not a street name.
            CollectionAssert.AreEqual(new[] { "ServiceAddressTypeNumber Missing" }, Errors(postOfficeBox));
            // With no address type, no type-specific field is required.
            postOfficeBox.ServiceAddressType = null;
            CollectionAssert.AreEqual(new string[0], Errors(postOfficeBox));
        }

        [TestMethod]
        public void ZeroNumbersAreEmptyButDatesNeverAre()
        {
            // Sequence 0 counts as empty and is reported missing, while a default CADate still
            // counts as a value and raises nothing.
            var request = RecordTests.MakeTransfer(0);
            request.CADate = default(DateTime);
            CollectionAssert.AreEqual(new[] { "SPRecordSequence Missing" }, Errors(request));

            var response = new StatusResponse { SPRecordSequence = 1, ResponseCode = StatusRequestResponseCode.OutstandingNotCompleted, ResponseDate = DateTime.Today };
            var serialised = response.Serialise();
            // With no advising file, characters 11 to 22 stay blank, because the optional sent
            // date and sequence are null.
            Assert.AreEqual(new string(' ', 12), serialised.Substring(11, 12));
            // Zeros across that span also read as empty, so both stay null and the parsed record
            // equals the original.
            var zeroFilled = serialised.Substring(0, 11) + "000000000000" + serialised.Substring(23);
            var parsed = RecordFactory.Default.Parse<StatusResponse>(zeroFilled);
            Assert.IsNull(parsed.WnoFileSentDate);
            Assert.IsNull(parsed.WnoFileSentSequenceNumber);
            Assert.AreEqual(response, parsed);
        }

        [TestMethod]
        public void ValuesThatDoNotFitTheirFieldAreInvalid()
        {
            var request = RecordTests.MakeTransfer();
            // Eighteen characters are wider than the 17-character ServiceNumber field, and a date
            // with a time of day is also invalid.
            request.ServiceNumber = new string('1', 18);
            request.CADate = DateTime.Today.AddHours(2);
            CollectionAssert.AreEqual(new[] { "ServiceNumber Invalid", "CADate Invalid" }, Errors(request));

            // A negative sequence is invalid rather than missing, since only zero counts as empty.
            var negative = RecordTests.MakeTransfer(-1);
            CollectionAssert.AreEqual(new[] { "SPRecordSequence Invalid" }, Errors(negative));
        }
    }
}
