using System;
using System.Linq;
using ElvibexCertification.DAL;
using ElvibexRestaurant.Business;
using ElvibexRestaurant.Model;
using Xunit;

namespace Gateway.Tests
{
    // Part 005 (Elvibex restaurant): the tag string parsed into the restaurant's ElvibexRequest,
    // the refusals its ElvibexAuthorization overload makes before any ISO message, and the send,
    // which reaches the database (127.0.0.1) and fails there. FormatResponse and capture/refund
    // by trace read the database before they answer.
    public class Part005Tests
    {
        // S00..S24, with the given values and the other tags empty (a non-empty S32 or S33 is
        // looked up in the database).
        private static string Tags(params (int tag, string value)[] values) =>
            string.Join("&", Enumerable.Range(0, 25).Select(i => "S" + i.ToString("00") + "=" + (values.FirstOrDefault(v => v.tag == i).value ?? "")));

        [Fact]
        public void FillData_ReadsTheRestaurantTipTag()
        {
            ElvibexRequest request = BLTransactionELVIBEX.FillData(
                Tags((0, "100"), (1, "7"), (2, "20.00"), (8, "000011"), (9, "1"), (24, "3.25")), 100);

            Assert.Equal(7, request.Userid);
            Assert.Equal("20.00", request.TransactionAmount);
            Assert.Equal(3.25, request.TipAmount);
            Assert.Equal("1100", request.MessageTypeIdentifier);
        }

        [Fact]
        public void FillData_TreatsFunctionCode102As100()
        {
            Assert.Equal("100", BLTransactionELVIBEX.FillData(Tags((0, "102"), (1, "7"), (9, "1")), 100).FunctionCode);
        }

        [Fact]
        public void ElvibexAuthorization_RefusesAnApprovalCodeOnARefundAndA1420WithTrack2()
        {
            string req = null, resp = null;
            var dl = new DLTransactionELVIBEX();

            string refund = dl.ElvibexAuthorization(new ElvibexRequest { ApprovalCode = "123456", MessageTypeIdentifier = "Refund" }, ref req, ref resp);
            string reversal = dl.ElvibexAuthorization(new ElvibexRequest { MessageTypeIdentifier = "1420", Track2Data = "4111111111111111=2612" }, ref req, ref resp);

            Assert.StartsWith("R00=05&R01=Service not allowed&R02=", refund);
            Assert.StartsWith("R00=05&R01=Service not allowed&R02=", reversal);
        }

        [Fact]
        public void ParseNSendRequest_ReachesTheDatabaseAndFailsThere()
        {
            var started = DateTime.UtcNow;

            Assert.ThrowsAny<Exception>(() => new BLTransactionELVIBEX().ParseNSendRequest(Tags((0, "100"), (1, "7"), (2, "1.00"), (8, "5"), (9, "1"))));
            Assert.True(DateTime.UtcNow - started < TimeSpan.FromSeconds(60));
        }
    }
}
