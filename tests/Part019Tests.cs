/*
 * Drives gift card requests through ParseXmlNAction.ParseNSendRequest and checks their R00/R01
 * replies. It also checks the builders for success and error replies, the card-usage message
 * chosen by merchant and request type, and the refusal of an offer ad that names no merchant. The
 * base64 check of the API key headers is covered as well.
 */
using System;
using System.Globalization;
using System.Text;
using System.Threading;
using GiftCardTransaction;
using GiftCardTransaction.Business;
using GiftCardTransaction.Model;
using ParadigmGateway.Utility;
using Xunit;

namespace Gateway.Tests
{
    // Part 019: gift card requests (S00=7xx&... through GiftCardHandleRequest / ParseXmlNAction),
    // their R00=..&R01=.. replies, offer ads and the gift card API key check. The gift card
    // database is SQL Server, so the request jobs are followed up to the database call.
    public class Part019Tests
    {
        public Part019Tests()
        {
            // The invariant culture makes reply amounts such as 12.50 use a period on any machine.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
        }

        [Theory]
        [InlineData("S00=999&S01=5")]   // a function code outside 700-707
        [InlineData("balance please")]  // neither XML nor tags
        public void RequestThatNamesNoGiftCardFunctionGetsTheErrorReply(string request)
        {
            // Neither an unknown function code nor untagged text throws; both return the R00=05
            // error reply.
            object reply = new ParseXmlNAction().ParseNSendRequest(request);

            Assert.StartsWith("R00=05&R01=", Convert.ToString(reply));
        }

        [Fact]
        public void LoadRequestIsParsedThenStopsAtTheGiftCardDatabaseWithTheErrorReply()
        {
            // TraceLog is static, so clearing it first keeps entries from earlier tests out of
            // this check.
            GenericHandler.TraceLog.Clear();
            string load = "S00=700&S01=5&S02=10.00&S03=6035710000000001=2512&S04=000000000000001&S05=T1&S06=1&S07=tap&S08=&S09=&S10=";

            object reply = new ParseXmlNAction().ParseNSendRequest(load);

            Assert.StartsWith("R00=05&R01=", Convert.ToString(reply));
            // The FillData entry shows the load was parsed and reached the fill step before the
            // database failure turned into R00=05.
            Assert.Contains("Start of function : FillData", GenericHandler.TraceLog.ToString());
        }

        [Fact]
        public void CardLoadReplyCarriesAmountsAndMarksAPartPaymentWithStatus10()
        {
            SuccessResponseClass loaded = new SuccessResponseClass { Type = 1, AssignedAmount = 12.5m, TransactionAmount = 10m, MerchantType = "belviria" };

            string reply = Convert.ToString(ParseXmlNAction.CreateSuccessResponseGiftCard(loaded));
            loaded.RemainingPaidAmount = 2m;
            // Setting RemainingPaidAmount to 2 marks the reply as a part payment, which changes
            // its status from 00 to 10.
            string partReply = Convert.ToString(ParseXmlNAction.CreateSuccessResponseGiftCard(loaded));

            // Amounts are written with two decimals, so 12.5 becomes 12.50 and 10 becomes 10.00.
            Assert.StartsWith("R00=00&R01=" + ParadigmStaticValue.ReportQueryAdded + "&R02=12.50&R03=10.00&R04=", reply);
            Assert.StartsWith("R00=10&", partReply);
            // An error reply is code 03 followed directly by the message.
            Assert.Equal("R00=03&R01=" + GiftCardResource.CardRejectedMsg, Convert.ToString(ParseXmlNAction.CreateErrorResponseGiftCard(GiftCardResource.CardRejectedMsg)));
        }

        [Fact]
        public void CardUsageMessageFollowsMerchantTypeAndRequestedType()
        {
            // For merchant type belviria, the card type and the requested type fill the format.
            // For tap, credit gets the in-store message and gift gets an empty string.
            Assert.Equal(string.Format(GiftCardResource.UseRequestTypeMessage, "credit", "refund"), ParseXmlNAction.getTransactionMessage("credit", "belviria", "refund"));
            Assert.Equal(GiftCardResource.TapUseInStoreCreditMessage, ParseXmlNAction.getTransactionMessage("credit", "tap"));
            Assert.Equal(string.Empty, ParseXmlNAction.getTransactionMessage("gift", "tap"));
        }

        [Fact]
        public void OfferAdWithoutMerchantIsRefusedBeforeTheDatabase()
        {
            // No merchant is given, so the request is refused with code 01 and status unsuccess.
            GiftCardOfferAdsResponse response = new GiftCardHandleRequest().GiftCardOfferAds(new GiftCardOfferAdsRequest { CardNumber = "6035710000000001", ItemAmount = 5m });

            Assert.Equal("01", response.Code);
            Assert.Equal("unsuccess", response.Status);
        }

        [Fact]
        public void ApiKeyHeadersMustDecodeToTheConfiguredKeyAndSecret()
        {
            TokenBuilder builder = new TokenBuilder();
            string key = Convert.ToBase64String(Encoding.UTF8.GetBytes("key019"));
            string secret = Convert.ToBase64String(Encoding.UTF8.GetBytes("secret019"));

            // Each header is base64-decoded and compared with its configured value, case included.
            // A header that is not base64 throws FormatException instead of returning false.
            Assert.True(builder.IsValidAPIKey(key, secret, "key019", "secret019"));
            Assert.False(builder.IsValidAPIKey(key, secret, "key019", "Secret019"));
            Assert.Throws<FormatException>(() => builder.IsValidAPIKey("not base64!", secret, "key019", "secret019"));
        }
    }
}
