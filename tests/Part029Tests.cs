/*
 * Tests WCFRetailApi's GenericApiHandler, which turns retail and restaurant requests into the
 * gateway's '&'-joined S-tag string and reads the R-tag reply back by position, along with its
 * date conversions. BLTransaction, TokenBuilder and TokenValidator run until they need the
 * database: checks made before that point give answers, and later steps throw. EncryptionManager
 * is checked for round trips.
 */
using System;
using System.Linq;
using WCFRetailApi.Business;
using WCFRetailApi.TransactionEntities.Request_Response;
using WCFRetailApi.Utility;
using Xunit;

namespace Gateway.Tests
{
    // Part 029: the retail API's token, history and recurring jobs and the gateway tag strings.
    public class Part029Tests
    {
        private readonly GenericApiHandler handler = new GenericApiHandler();

        [Fact]
        public void RetailRequestBecomesTheGatewayTagString()
        {
            var request = new TransactionApiRequest
            {
                UserID = 5, TransactionAmount = 10.5, CardNumber = "4111111111111111", ExpiryDate = "1225",
                SystemTrace = 7, MessageType = (int)MessageType.CreditSale, ManualTaxType = "A", TransAmtWithoutTax = 2
            };
            // Splitting on '&' gives one entry per tag, so each tag's index equals its S number;
            // for example, tags[8] holds S08.
            string[] tags = handler.ParseJsonStringRequest(request).Split('&');

            // A retail request always yields tags S00 to S38, even for fields left unset.
            Assert.Equal(39, tags.Length);
            // CreditSale becomes function code 102 in S00 and card type CREDIT in S05.
            Assert.Equal(new[] { "S00=102", "S01=5", "S02=10.5", "S03=4111111111111111", "S04=1225", "S05=CREDIT" }, tags.Take(6));
            Assert.Equal("S08=7", tags[8]);
            Assert.Equal("S28=2", tags[28]);
            Assert.Equal("S29=A", tags[29]);
            // S38 is "mag_swipe" even though no entry mode was set.
            Assert.Equal("S38=mag_swipe", tags[38]);
        }

        [Fact]
        public void RestaurantSaleAddsTheTipAndSendsTheEmvTagsInTheirPlaces()
        {
            var request = new RestaurantTransactionAPIRequest
            {
                UserID = 5, TransactionAmount = 10, TipAmount = 2, MessageType = (int)MessageType.CreditSale,
                ManualTaxType = "A", AID = "A0000000031010", APPLabel = "VISA", IAD = "06010A03", TVR = "0000008000", TSI = "E800"
            };
            string[] tags = handler.ParseJsonStringRequest(request).Split('&');

            // A restaurant request has 47 tags and function code 202.
            Assert.Equal(47, tags.Length);
            Assert.Equal("S00=202", tags[0]);
            // S02 carries the total with the tip (10 + 2 = 12), while S24 carries the tip alone.
            Assert.Equal("S02=12", tags[2]);
            Assert.Equal("S24=2", tags[24]);
            Assert.Equal("S31=A", tags[31]);
            Assert.Equal(new[] { "S39=A0000000031010", "S40=VISA", "S41=06010A03", "S42=0000008000", "S43=E800" }, tags.Skip(39).Take(5));
        }

        [Fact]
        public void MessageTypeWithoutAGatewayFunctionGetsCodeZero()
        {
            var request = new TransactionApiRequest { MessageType = (int)MessageType.ReferralSale };
            // A message type with no gateway function gives code 0 instead of throwing.
            Assert.StartsWith("S00=0&", handler.ParseJsonStringRequest(request));
        }

        [Fact]
        public void GatewayReplyIsReadByPosition()
        {
            // Reply fields are taken by their R position: R02 becomes TransactionID, R07 the
            // amount and R08 the system trace.
            TransactionApiResponse approved = handler.ParseJsonStringResponse("R00=00&R01=APPROVAL&R02=4521&R03=ORD9&R04=MID1&R05=TID1&R06=AB12&R07=12.50&R08=77");
            Assert.Equal("00", approved.ResponseCode);
            Assert.Equal("APPROVAL", approved.ApprovedOrDeclinedMessage);
            Assert.Equal(4521, approved.TransactionID);
            Assert.Equal("ORD9", approved.OrderNumber);
            Assert.Equal("AB12", approved.AuthCode);
            Assert.Equal(12.5, approved.TransactionAmount);
            Assert.Equal(77, approved.SystemTrace);

            // Empty numeric fields read as 0, and empty text reads as an empty string, not null.
            TransactionApiResponse declined = handler.ParseJsonStringResponse("R00=05&R01=DECLINED&R02=&R03=&R04=&R05=&R06=&R07=&R08=");
            Assert.Equal("05", declined.ResponseCode);
            Assert.Equal(0, declined.TransactionID);
            Assert.Equal(string.Empty, declined.AuthCode);
            Assert.Equal(0, declined.TransactionAmount);
        }

        [Fact]
        public void ApiDatesAreDayFirstAndGoToTheDatabaseYearFirst()
        {
            // Day-first input becomes year-first text, and a date without a time stays date-only:
            // 5/1/2024 gives 2024-01-05.
            Assert.Equal("2024-12-25 10:30:00", GenericApiHandler.ParseDateTimeFormat("25/12/2024 10:30:00"));
            Assert.Equal("2024-01-05", GenericApiHandler.ParseDateTimeFormat("5/1/2024"));
            // Responses go the other way, with month-first text in and day-first text out.
            Assert.Equal("25/12/2024 10:30:00", GenericApiHandler.ParseDateTimeForResponse("12/25/2024 10:30:00"));
        }

        [Fact]
        public void TransactionHistoryNeedsBothDatesBeforeItAsksTheDatabase()
        {
            var bl = new BLTransaction();
            // Without ToDate the call returns an empty list before it reaches the database; with
            // both dates it reaches the database and throws.
            Assert.Empty(bl.BALGetTransactionHistory(new TransactionHistoryRequest { UserID = 5, FromDate = "01/01/2024" }));
            Assert.ThrowsAny<Exception>(() => bl.BALGetTransactionHistory(new TransactionHistoryRequest { UserID = 5, FromDate = "01/01/2024", ToDate = "31/01/2024" }));
        }

        [Fact]
        public void TokenIssueAndCheckGoToTheDatabase()
        {
            // Building a token and checking one both throw here, because each reads the database.
            Assert.ThrowsAny<Exception>(() => new TokenBuilder().Build(new Credentials { UserID = 5, UserName = "user", Password = "secret" }));
            Assert.ThrowsAny<Exception>(() => new TokenValidator().IsValid("token", 5));
        }

        [Fact]
        public void EncryptedValuesUseAFreshIvAndDecryptBackWhilePlainNumbersGiveNull()
        {
            // Encrypt and EncryptACH give different text for the same routing number, yet Decrypt
            // reads both back.
            string first = EncryptionManager.Encrypt("021000021");
            string second = EncryptionManager.EncryptACH("021000021");
            Assert.NotEqual(first, second);
            Assert.Equal("021000021", EncryptionManager.Decrypt(first));
            Assert.Equal("021000021", EncryptionManager.Decrypt(second));
            // Text that is not ciphertext, such as these plain digits, decrypts to null instead of
            // throwing.
            Assert.Null(EncryptionManager.Decrypt("021000021"));
            Assert.Null(EncryptionManager.Decrypt("12345678"));
        }

        /// <summary>
        /// Each row breaks one rule: user id 0, frequency 5, a four-digit card, an expiry with a
        /// slash, or a start date of today.
        /// </summary>
        [Theory]
        [InlineData(0, 1, "4111111111111111", "1225", 1, "Please provide user id")]
        [InlineData(5, 5, "4111111111111111", "1225", 1, "Please enter valid frequency number.")]
        [InlineData(5, 1, "4111", "1225", 1, "Please enter valid card number.")]
        [InlineData(5, 1, "4111111111111111", "12/25", 1, "Please enter valid card expiry date with MMYY format.")]
        [InlineData(5, 1, "4111111111111111", "1225", 0, "Subscription Start Date should be greater than current date.")]
        public void RecurringScheduleIsRefusedBeforeTheDatabase(int userId, int frequency, string card, string expiry, int startInDays, string message)
        {
            var request = new RecurringApiRequest
            {
                UserId = userId, Frequency = frequency, CardNumber = card, ExpirationDate = expiry, Amount = 10m,
                OnGoing = true, SubscriptionStartDate = DateTime.Today.AddDays(startInDays).ToString("dd/MM/yyyy")
            };
            // The first failed check sets ErrorMessage, and SubscriptionID stays 0.
            RecurringApiResponse response = new BLTransaction().SaveRecurring(request);
            Assert.Equal(message, response.ErrorMessage);
            Assert.Equal(0, response.SubscriptionID);
        }
    }
}
