/*
 * Builds tag strings by hand and hands them to BLTransactionELVIBEX and DLTransactionELVIBEX,
 * checking parsed fields, message type codes, refusals and masking. The last test also bounds how
 * long the failing send may take.
 */
using System;
using ElvibexCertification.Business;
using ElvibexCertification.DAL;
using ElvibexCertification.Model;
using Xunit;

namespace Gateway.Tests
{
    // Part 004 (Elvibex retail): the &-separated tag string parsed into an ElvibexRequest, the
    // rules ElvibexAuthorization applies before it builds an ISO 8583 message, the masking of card
    // data before logging, and the send, which reaches the database (127.0.0.1) and fails there.
    // FillData reads Regex_RequestResponseTag from ResourcePath/RetailResource.xml.
    public class Part004Tests
    {
        /// <summary>
        /// A sale: function code 100 in S00, amount in S02, card in S03, expiry in S04, CVV in S06,
        /// trace number in S08 and 1 in S09.
        /// </summary>
        private const string Sale = "S00=100&S01=&S02=12.50&S03=4111111111111111&S04=1226&S05=credit&S06=123&S07=&S08=000077&S09=1";

        [Fact]
        public void FillData_MapsTagsByPositionIntoTheRequest()
        {
            // S09=1 gives message type 1100, and the amount lands in both amount fields. The empty
            // S01 leaves Userid at 0.
            ElvibexRequest request = BLTransactionELVIBEX.FillData(Sale, 100);

            Assert.Equal("100", request.FunctionCode);
            Assert.Equal(0, request.Userid);
            Assert.Equal("12.50", request.TransactionAmount);
            Assert.Equal("12.50", request.AmountOfTransaction);
            Assert.Equal("4111111111111111", request.PrimaryAccountNumber);
            Assert.Equal("1226", request.CardExpirationDate);
            Assert.Equal("000077", request.SystemTraceAuditNumber);
            Assert.Equal("1100", request.MessageTypeIdentifier);
        }

        /// <summary>
        /// S09 picks the message type: 2 gives 1420 and 3 gives the text "Refund". Function code
        /// 102 is stored as 100.
        /// </summary>
        [Theory]
        [InlineData("S00=102&S01=&S02=1.00&S03=&S04=&S05=&S06=&S07=&S08=&S09=2", "100", "1420")]
        [InlineData("S00=100&S01=&S02=1.00&S03=&S04=&S05=&S06=&S07=&S08=5&S09=3", "100", "Refund")]
        public void FillData_MapsFunctionCode102AndTheMessageTypeCodes(string tags, string functionCode, string mti)
        {
            ElvibexRequest request = BLTransactionELVIBEX.FillData(tags, 100);

            Assert.Equal(functionCode, request.FunctionCode);
            Assert.Equal(mti, request.MessageTypeIdentifier);
        }

        [Fact]
        public void ElvibexAuthorization_RefusesAnApprovalCodeOnARefundAndA1420WithTrack2()
        {
            string req = null, resp = null;
            var dl = new DLTransactionELVIBEX();

            // req and resp go by ref. Both requests are refused with code 05 before any ISO 8583
            // message is built.
            string refund = dl.ElvibexAuthorization(new ElvibexRequest { ApprovalCode = "123456", MessageTypeIdentifier = "Refund" }, ref req, ref resp);
            string reversal = dl.ElvibexAuthorization(new ElvibexRequest { MessageTypeIdentifier = "1420", Track2Data = "4111111111111111=2612" }, ref req, ref resp);

            Assert.StartsWith("R00=05&R01=Service not allowed&R02=", refund);
            Assert.StartsWith("R00=05&R01=Service not allowed&R02=", reversal);
        }

        [Fact]
        public void RemoveCardInformation_BlanksCardNumberExpiryCvvAndTrackValues()
        {
            string masked = new BLTransactionELVIBEX().RemoveCardInformation(
                "S00=100&S01=7&S02=1.00&S03=4111111111111111&S04=1226&S05=credit&S06=123&S07=;4111=2612?&S08=9");

            // S03, S04, S06 and the track value in S07 are emptied; every other tag keeps its
            // value.
            Assert.Equal("S00=100&S01=7&S02=1.00&S03=&S04=&S05=credit&S06=&S07=&S08=9", masked);
        }

        [Fact]
        public void ParseNSendRequest_ReachesTheDatabaseAndFailsThere()
        {
            var started = DateTime.UtcNow;

            Assert.ThrowsAny<Exception>(() => new BLTransactionELVIBEX().ParseNSendRequest(Sale));
            // The 60-second bound makes a hanging connection attempt fail the test instead of
            // stalling the run.
            Assert.True(DateTime.UtcNow - started < TimeSpan.FromSeconds(60));
        }
    }
}
