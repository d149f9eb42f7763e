/*
 * Checks the ticket variant's tag-string path without a gateway host. Tags builds the "Sxx=value"
 * string that FillData and ParseNSendRequest read, while ElvibexAuthorization and
 * RemoveCardInformation get hand-built inputs. Each test creates its own objects, so nothing is
 * shared between tests. The send test only checks that some exception comes out, and that it comes
 * within a minute.
 */
using System;
using System.Linq;
using ElvibexCertification.DAL;
using ElvibexTalriVik.Business;
using ElvibexTalriVik.Model;
using Xunit;

namespace Gateway.Tests
{
    // Part 006 (Elvibex ticket): the tag string parsed into the ticket's ElvibexRequest (the
    // non-taxable charges and the request type), the refusals of its ElvibexAuthorization
    // overload, the masking before logging, and the send, which fails at the database (127.0.0.1).
    public class Part006Tests
    {
        // S00..S42 (a non-empty S43 or S44 is looked up in the database).
        private static string Tags(params (int tag, string value)[] values) =>
            string.Join("&", Enumerable.Range(0, 43).Select(i => "S" + i.ToString("00") + "=" + (values.FirstOrDefault(v => v.tag == i).value ?? "")));

        /// <summary>
        /// Only tags 0, 1, 2, 8, 9, 33 and 42 get values; every other tag is sent as an empty
        /// "Sxx=" pair, so FillData has to accept empty fields.
        /// </summary>
        [Fact]
        public void FillData_ReadsTheTicketChargesAndRequestType()
        {
            ElvibexRequest request = BLTransactionELVIBEX.FillData(
                Tags((0, "100"), (1, "7"), (2, "10.00"), (8, "000012"), (9, "1"), (33, "1.50"), (42, "503")), 100);

            // The tag text is converted to numbers: S01 "7" becomes the integer Userid and S33
            // "1.50" becomes the double 1.5.
            Assert.Equal(7, request.Userid);
            Assert.Equal(1.5, request.NonTaxable1);
            Assert.Equal(503, request.TalriVikRequesttype);
            Assert.Equal("1100", request.MessageTypeIdentifier);
        }

        [Fact]
        public void ElvibexAuthorization_RefusesAnApprovalCodeOnARefundAndA1420WithTrack2()
        {
            // Both calls write through the same req and resp by ref, but the test reads only the
            // returned strings.
            string req = null, resp = null;
            var dl = new DLTransactionELVIBEX();

            string refund = dl.ElvibexAuthorization(new ElvibexRequest { ApprovalCode = "123456", MessageTypeIdentifier = "Refund" }, ref req, ref resp);
            string reversal = dl.ElvibexAuthorization(new ElvibexRequest { MessageTypeIdentifier = "1420", Track2Data = "4111111111111111=2612" }, ref req, ref resp);

            // StartsWith, not Equal: only the code 05 and its text are fixed, and whatever follows
            // R02= is left unchecked.
            Assert.StartsWith("R00=05&R01=Service not allowed&R02=", refund);
            Assert.StartsWith("R00=05&R01=Service not allowed&R02=", reversal);
        }

        [Fact]
        public void RemoveCardInformation_BlanksCardNumberExpiryCvvAndTrackValues()
        {
            // The input carries a card number (S03), an expiry (S04), a CVV (S06) and track data
            // (S07).
            string masked = new BLTransactionELVIBEX().RemoveCardInformation(
                "S00=100&S01=7&S02=1.00&S03=4111111111111111&S04=1226&S05=credit&S06=123&S07=;4111=2612?&S08=9");

            Assert.DoesNotContain("4111111111111111", masked);
            Assert.DoesNotContain("1226", masked);
            Assert.DoesNotContain("S06=123", masked);
        }

        [Fact]
        public void ParseNSendRequest_ReachesTheDatabaseAndFailsThere()
        {
            var started = DateTime.UtcNow;

            // The pairs stop at S42, so no S43 or S44 lookup is added before the database call
            // that is expected to throw.
            Assert.ThrowsAny<Exception>(() => new BLTransactionELVIBEX().ParseNSendRequest(Tags((0, "100"), (1, "7"), (2, "1.00"), (8, "5"), (9, "1"))));
            Assert.True(DateTime.UtcNow - started < TimeSpan.FromSeconds(60));
        }
    }
}
