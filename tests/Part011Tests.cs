/*
 * Checks RequestHandler.GenerateEcommerceCOFRequest, which turns a card-on-file request and the
 * configured MID/TID into the "&"-joined S-tag string; Field reads single tags back from that
 * string. A further test runs ProcessCardOnFileAndRecurringShedule with an unknown merchant type.
 * Request builds a complete request in which only the holder name and the company change.
 */
using System.Linq;
using COFandRecurringShedule.BussnessLayer;
using COFandRecurringShedule.Models;
using Xunit;

namespace Gateway.Tests
{
    // Part 011: CardOnFileWithRecurring. The tag request sent to the gateway for the sale is built
    // without a host; the rest of the job needs SQL Server and the gateway.
    public class Part011Tests
    {
        /// <summary>
        /// The amounts add up: 10.00 + 1.05 + 0.10 = 11.15, the expected S02.
        /// </summary>
        private static COFandRecurringRequest Request(string holderName = "Ann Lee", string company = "Lee Bakery")
        {
            return new COFandRecurringRequest
            {
                MerchantType = "us",
                UserID = 42,
                CustomerDetails = new CustomerInfo { ZipCode = "00901", Address = "1 Main St", EmailId = "ann@example.com", CompanyName = company },
                CardDetails = new CardInfo { CardHolderName = holderName, CardNumber = "4111111111111111", ExpYear = "27", ExpMonth = "09", CVV = "123", CardType = "Credit" },
                PaymentDetail = new PaymentInfo { SubTotal = 10.00m, StateTax = 1.05m, MunicipalTax = 0.10m, TotalAmount = 11.15m },
                RecurringDetails = new RecurringInfo { Description = "INV-7" }
            };
        }

        private static string Field(string request, string tag)
        {
            // Field returns the text after "=" of the first matching tag and throws when the tag
            // is missing. Because it splits on "&", a stray "&" inside a value would shift the
            // fields.
            return request.Split('&').First(f => f.StartsWith(tag + "=")).Substring(tag.Length + 1);
        }

        [Fact]
        public void SaleRequestCarriesCardCustomerAndMerchant()
        {
            string request = RequestHandler.GenerateEcommerceCOFRequest(Request(), new ConfiguredMIDTID { MerchantId = "MID1", TerminalId = "TID1" });

            // S00 is 102, S02 is the total, and S04 is ExpYear followed by ExpMonth: "27" + "09"
            // gives "2709".
            Assert.StartsWith("S00=102&S01=42&S02=11.15&S03=4111111111111111&S04=2709&S05=Credit&S06=123&", request);
            // The string ends with an empty S58, the last tag.
            Assert.EndsWith("&S58=", request);
            Assert.Equal("1", Field(request, "S09"));
            Assert.Equal("00901", Field(request, "S10"));
            Assert.Equal("ann@example.com", Field(request, "S19"));
            Assert.Equal("INV-7", Field(request, "S20"));
            Assert.Equal("1.05", Field(request, "S26"));
            Assert.Equal("0.10", Field(request, "S27"));
            Assert.Equal("MID1", Field(request, "S32"));
            Assert.Equal("TID1", Field(request, "S33"));
        }

        [Theory]
        [InlineData("Ann Marie Lee", "Ann", "Marie Lee")]
        [InlineData("Ann Lee", "Ann", "Lee")]
        [InlineData("Cher", "Cher", "")]
        [InlineData(null, "", "")]
        public void NameOnCardSplitsIntoFirstAndLast(string holderName, string first, string last)
        {
            // The name splits at its first space: "Ann Marie Lee" gives "Ann" and "Marie Lee". A
            // single word all goes to first, and null gives two empty strings.
            string request = RequestHandler.GenerateEcommerceCOFRequest(Request(holderName), new ConfiguredMIDTID());

            Assert.Equal(first, Field(request, "S17"));
            Assert.Equal(last, Field(request, "S18"));
        }

        [Fact]
        public void AmpersandInAValueDoesNotAddAField()
        {
            string plain = RequestHandler.GenerateEcommerceCOFRequest(Request(company: "A B Ltd"), new ConfiguredMIDTID());
            string withAmpersand = RequestHandler.GenerateEcommerceCOFRequest(Request(company: "A&B Ltd"), new ConfiguredMIDTID());

            // The two strings are equal, so the "&" in the company comes out as a space and no
            // extra field appears.
            Assert.Equal(plain, withAmpersand);
        }

        [Fact]
        public void UnknownMerchantTypeChargesNothing()
        {
            COFandRecurringRequest request = Request();
            request.MerchantType = "ca";

            COFResponse response = new CofAndRecurringProcess().ProcessCardOnFileAndRecurringShedule(request);

            // Merchant type "ca" leaves the status and transaction id null and CofID at 0, and
            // UserID is unchanged.
            Assert.Null(response.StatusCode);
            Assert.Null(response.TransactionId);
            Assert.Equal(0, response.CofID);
            Assert.Equal(42, request.UserID);
        }
    }
}
