using System.Threading.Tasks;
using DigitalGiftCard;
using Xunit;

namespace Gateway.Tests
{
    // Part 013: the wallet jobs that 019, 020 and 027 call (Google Wallet balance update, wallet object id,
    // Apple push) and the card label rule the Google pass is built with. No SQL Server here: the jobs
    // reach the DigitalGiftCardEntities call and must answer with their own failure handling.
    public class Part013Tests
    {
        private readonly GiftCardHandler handler = new GiftCardHandler();

        [Fact]
        public void UpdateGiftCardObjectIdAnswersWithTheFailureTextWhenTheDatabaseIsAway()
        {
            string result = handler.UpdateGiftCardObjectId("REQ-1", "3388000000012345678.obj1");
            Assert.False(string.IsNullOrEmpty(result));
            Assert.NotEqual("Success", result);
        }

        [Fact]
        public void UpdateGiftCardBalanceOnGPayKeepsAFailedLookupInside()
        {
            Assert.Null(Record.Exception(() => handler.UpdateGiftCardBalanceOnGPay("6000123412341234")));
        }

        [Fact]
        public void NotifyAppleDevicesKeepsAFailedLookupInside()
        {
            Assert.Null(Record.Exception(() => handler.NotifyAppleDevices("6000123412341234")));
        }

        [Fact]
        public async Task ApplePushNotificationforOfferSkipsAnEmptyRequestAndReturnsALookupFailureAsText()
        {
            Assert.Equal("", await GiftCardHandler.ApplePushNotificationforOffer(""));
            string failed = await GiftCardHandler.ApplePushNotificationforOffer("6000123412341234");
            Assert.Contains("Exception", failed);
        }

        [Theory]
        [InlineData("Credit", "Sale Card")]
        [InlineData("Promotion", "Promotional Card")]
        [InlineData("Reload", "Reload Card")]
        public void TransactionTypeNamesTheCardOnThePass(string transactionType, string label)
        {
            Assert.Equal(label, GiftCardHandler.GetTransactionType(transactionType));
        }
    }
}
