/*
 * Checks cash-service pieces. The sale and tag-request paths run without a database and must turn
 * the failure into a response code instead of throwing. DataTableToText, formatdate,
 * AuthenticateUser, CreateXML, ConvertTimeZone and Get6DigitsOtp are called as plain functions on
 * in-memory input.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CashService.Business;
using CashService.Entities;
using CashService.TransactionEntities;
using CashService.Utility;
using Xunit;

namespace Gateway.Tests
{
    // Part 010 (CashService): cash sale/void/refund with IVU Loto, cash reports and receipts,
    // merchant accounts, tender and tax settings, instant funding and merchant OTP.
    public class Part010Tests
    {
        // MD5 of "secret" as upper-case hex, the form the user table stores.
        private const string SecretHash = "5EF50BDFAEBA5BE9DABDC9804099A663";

        [Fact]
        public void CashSale_WithoutDatabase_ReturnsTransactionFailedCode()
        {
            var request = new TransactionRequest { UserName = "cashier", MessageType = 1, TransactionAmount = 10m, ManualTaxType = "P" };

            TransactionResponseModel response = ParseXmlNAction.saveCashTransaction(request);

            Assert.Equal(CashTransactionStaticValue.ResponseCodeFailure, response.ResponseCode);
        }

        [Fact]
        public void VoidTagRequest_WithoutDatabase_ReturnsTransactionFailedCode()
        {
            // The enum is cast because TagRequest.MessageType holds an int.
            var request = new TagRequest { UserName = "cashier", MessageType = (int)MessageType.CashReversalRequest, UserSystemTrace = 42 };

            TransactionResponseModel response = ParseXmlNAction.TagRequest(request);

            // The tag path is compared against the literal "TF", and the sale path against the
            // ResponseCodeFailure constant.
            Assert.Equal("TF", response.ResponseCode);
        }

        [Fact]
        public void ReceiptTable_RightAlignsDecimalColumnsAndFramesRows()
        {
            var table = new DataTable();
            table.Columns.Add("Type", typeof(string));
            table.Columns.Add("Total", typeof(decimal));
            table.Rows.Add("S", 12.50m);

            // The widths 6 and 8 set the two columns. The frame is "+", six dashes, "+", eight
            // dashes, "+".
            string text = Helper.DataTableToText(table, 6, 8);
            string[] lines = text.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);

            Assert.Equal(5, lines.Length);
            Assert.Equal("+------+--------+", lines[0]);
            Assert.Equal(lines[0], lines[4]);
            // 12.50 is right-aligned in 8 characters: 3 spaces followed by the 5 characters
            // "12.50". The string column is left-aligned.
            Assert.EndsWith("   12.50|", lines[3]);
            Assert.StartsWith("|S", lines[3]);
        }

        [Fact]
        public void ReceiptTable_WidthsNotMatchingColumns_GiveEmptyText()
        {
            var table = new DataTable();
            table.Columns.Add("Type", typeof(string));

            // One column with two widths gives empty text instead of an exception.
            Assert.Equal(string.Empty, Helper.DataTableToText(table, 6, 8));
        }

        [Fact]
        public void ReportDate_IsBuiltFromTerminalDateAndTime()
        {
            // The date is read month first, the surrounding spaces are trimmed, and the time is
            // taken as hours and minutes. A month of 13 comes out as ArgumentOutOfRangeException.
            Assert.Equal(new DateTime(2024, 3, 15, 14, 5, 0), Report.formatdate(" 03/15/24 ", "14:05"));
            Assert.Throws<ArgumentOutOfRangeException>(() => Report.formatdate("13/15/24", "14:05"));
        }

        [Fact]
        public void WebLogin_AcceptsTrimmedPasswordMatchingStoredMd5()
        {
            var user = new User { Password = SecretHash };

            // For a web login the typed password is trimmed before its hash is compared with the
            // stored hex.
            Assert.True(LoginNRegistration.AuthenticateUser(user, new LoginRequest { userName = "m1", PassWord = " secret ", IsWebLogin = true }));
        }

        [Fact]
        public void WebLogin_RejectsPasswordThatDiffersInCase()
        {
            var user = new User { Password = SecretHash };

            // "Secret" hashes to a different value, so the password check is case-sensitive.
            Assert.False(LoginNRegistration.AuthenticateUser(user, new LoginRequest { userName = "m1", PassWord = "Secret", IsWebLogin = true }));
        }

        [Fact]
        public void TenderSettings_SerializeToXmlForTheTrace()
        {
            var tenders = new TenderDetailRequestList
            {
                MerchantId = "000000000012345",
                Mode = "Manual",
                ListTenderRequest = new List<TenderDetailRequest> { new TenderDetailRequest { MerchantId = "000000000012345", TenderId = "ATH", TenderName = "ATH Movil", Reportable = true } }
            };

            // The element names follow the property names, and the bool is written as lower-case
            // "true".
            string xml = ParseXmlNAction.CreateXML(tenders);

            Assert.Contains("<TenderId>ATH</TenderId>", xml);
            Assert.Contains("<Reportable>true</Reportable>", xml);
            Assert.Contains("<Mode>Manual</Mode>", xml);
        }

        [Fact]
        public void InstantFundingCloseOut_UnknownTimeZoneKeepsEasternTime()
        {
            var closeOut = new DateTime(2024, 5, 1, 18, 30, 0);

            // An unknown zone name returns the input time unchanged.
            Assert.Equal(closeOut, ParseXmlNAction.ConvertTimeZone(closeOut, "No Such Zone"));
        }

        [Fact]
        public void MerchantOtp_IsSixDigits()
        {
            // Twenty samples, and each one must be exactly six digits, with any leading zeros
            // kept.
            var otps = Enumerable.Range(0, 20).Select(i => new GetMerchantOTPDetails().Get6DigitsOtp()).ToList();

            Assert.All(otps, otp => Assert.Matches("^[0-9]{6}$", otp));
        }
    }
}
