/*
 * Checks GlobalBinBL's decoders for card product, debit network and card indicator codes, each
 * with a known code and an unknown or empty one.
 */
using WCFGlobalBinAPI.BL;
using Xunit;

namespace Gateway.Tests
{
    // Part 026: the BIN decoders that CheckGlobalBin's response is built from.
    public class Part026Tests
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so each test gets a fresh GlobalBinBL.
        /// </summary>
        private readonly GlobalBinBL bl = new GlobalBinBL();

        [Fact]
        public void DetailCardProductNamesTheBrand()
        {
            Assert.Equal("Visa", bl.GetDetailCardProduct("V"));
            // An unknown product code gives an empty string, not null.
            Assert.Equal("", bl.GetDetailCardProduct("Z"));
        }

        [Theory]
        [InlineData("03E 05P000", "STAR-WEST (Pinned POS)")]
        [InlineData("99E", "Not supporting PINless BillPay (PINless POS)")]
        [InlineData("", "")]
        public void DebitNetworkTakesTheLastKnownGroup(string raw, string expected)
        {
            Assert.Equal(expected, bl.GetDebitNetworkPINlessIndicator(raw));
        }

        [Fact]
        public void DetailCardIndicatorMapsKnownCodesOnly()
        {
            var hybrid = bl.GetDetailCardIndicator("H");
            Assert.Equal("Debit", hybrid.CardIssueType);
            Assert.Equal("Both", hybrid.PINorSigorBoth);
            // An unknown indicator still returns an object; only its Value is null.
            Assert.Null(bl.GetDetailCardIndicator("Q").Value);
        }
    }
}
