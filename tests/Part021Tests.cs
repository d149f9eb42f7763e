/*
 * Runs each TortanorBL job against an unreachable bank URL and checks what the job wrote into the
 * request on the way: integer cents, credentials from settings, a reference key and an HMAC-SHA1
 * signature. It then checks the failure answer the job returns. Signed rebuilds the expected hash
 * from the same settings and field order, so each test states exactly which fields a job signs.
 * The audit helpers are shown returning default values when their database calls fail.
 */
using System;
using System.Configuration;
using SolbeLix;
using SolbeLix.TransactionStatus;
using TortaNorBAL;
using Xunit;

namespace Gateway.Tests
{
    // Part 021: the TortaNor (SolbeLix) pinless/EBT debit jobs. TortaNorURL points at 127.0.0.1 where nothing
    // listens and there is no SQL Server, so each job shows the request it built and signed, then its own
    // failure response. Reads the TortaNor* settings, SolbeLixKey and ResourcePath from the test App.config.
    public class Part021Tests
    {
        /// <summary>
        /// One card number is shared so the expected signatures can name the same digits the jobs
        /// sign.
        /// </summary>
        private const string Card = "4111111111111111";
        /// <summary>
        /// xUnit creates a new class instance for each test, so every test gets its own TortanorBL.
        /// </summary>
        private readonly TortanorBL bl = new TortanorBL();

        private static string Setting(string key) => ConfigurationManager.AppSettings[key];

        /// <summary>
        /// Builds the expected signature: HMAC-SHA1 keyed with SolbeLixKey over the given fields
        /// joined by '&amp;', in the order passed.
        /// </summary>
        private static string Signed(params string[] fields) =>
            TortanorBL.HMACSHA1(Setting("SolbeLixKey"), string.Join("&", fields));

        /// <summary>
        /// Every failure path checked here answers status code 03 with status Failed.
        /// </summary>
        private static void AssertFailed(CalvoVia.Model.StatusResponse status)
        {
            Assert.Equal("03", status.StatusCode);
            Assert.Equal("Failed", status.Status);
        }

        /// <summary>
        /// Sender and receiver names are parameters because the credit job refuses a request that
        /// lacks either one.
        /// </summary>
        private static PinlessCreditRequest CreditRequest(string senderName, string receiverName) => new PinlessCreditRequest
        {
            Credentials = new Credentials(),
            CardNumberInfo = new CardNumberInfo { CardDataType = "Plain", CardNumberData = Card },
            MerchantDetails = new MerchantDetails { Name = "Shop" },
            ExtendedData = new SolbeLix.PinlessCredit.PinlessCreditRequest.ExtendedData { SenderInfo = new SenderInfo { Name = senderName }, Receiverinfo = new Receiverinfo { Name = receiverName } },
            TransactionAmount = 12.5,
            MID = "MID1"
        };

        /// <summary>
        /// A known key and message pair pins the output as the 28-character Base64 form of the
        /// 20-byte digest.
        /// </summary>
        [Fact]
        public void SignatureIsBase64HmacSha1()
        {
            // RFC 2202 test case 2.
            Assert.Equal("7/zfauXrL6LSdBbV8YTfnCWafHk=", TortanorBL.HMACSHA1("Jefe", "what do ya want for nothing?"));
        }

        [Fact]
        public void PinlessCreditSignsCardAndCentsThenFailsWithoutTheBank()
        {
            var request = CreditRequest("Ann", "Bob");
            var response = bl.PinlessCredit(request);

            // 12.5 becomes 1250 cents, and the empty Credentials passed in are filled from the
            // TortaNor settings.
            Assert.Equal(1250, request.Amount);
            Assert.Equal(Setting("TortaNorMerchantId"), request.Credentials.MerchantId);
            Assert.Equal(Setting("TortaNorPassword"), request.Credentials.Password);
            // The 14-character reference key is part of the signed text, so the expected hash can
            // only be built after the call.
            Assert.Equal(14, request.ReferenceKey.Length);
            Assert.Equal(Signed(Setting("TortaNorMerchantId"), Setting("TortaNorUserName"), Card, "1250", request.ReferenceKey), request.SignatureHash);
            // No answer after the retries, and the credit record cannot be stored.
            Assert.Equal(3, request.RetryAttemptCount);
            AssertFailed(response.StatusResponse);
        }

        [Theory]
        [InlineData("", "Bob", "Sender name is requeired")]
        [InlineData("Ann", null, "Receiver name is requeired")]
        public void PinlessCreditWithoutSenderOrReceiverIsRefusedUnsigned(string sender, string receiver, string message)
        {
            var request = CreditRequest(sender, receiver);
            var response = bl.PinlessCredit(request);

            AssertFailed(response.StatusResponse);
            Assert.Equal(message, response.StatusResponse.Message);
            // Validation comes first: the refusal leaves both the hash and the merchant id unset,
            // so nothing was signed or filled.
            Assert.Null(request.SignatureHash);
            Assert.Null(request.Credentials.MerchantId);
        }

        [Theory]
        [InlineData(12d, 1200)]
        [InlineData(12.5, 1250)]
        [InlineData(12.34, 1234)]
        public void InitiateSendsTheAmountInCents(double amount, int cents)
        {
            var request = new InitiateRequest
            {
                Credentials = new Credentials(),
                CardNumberInfo = new CardNumberInfo { CardNumberData = Card },
                TransactionAmount = amount
            };
            var response = bl.Initiate(request);

            // 12, 12.5 and 12.34 become 1200, 1250 and 1234: the amount always arrives as an
            // integer number of cents.
            Assert.Equal(cents, request.Amount);
            // UserName is copied from the TortaNorUserName setting into the request's credentials.
            Assert.Equal(Setting("TortaNorUserName"), request.Credentials.UserName);
            AssertFailed(response.StatusResponse);
        }

        [Fact]
        public void PinlessDebitIsSignedBeforeTheMerchantLookupFails()
        {
            var request = new PinlessDebitRequest
            {
                Credentials = new Credentials(),
                CardNumberInfo = new CardNumberInfo { CardNumberData = Card },
                TransactionAmount = 7.05,
                MID = "MID1",
                TID = "TID1",
                UserId = 5
            };
            var response = bl.PinlessDebit(request);

            // 7.05 becomes 705 cents, and the request is signed before the user and merchant check
            // runs.
            Assert.Equal(705, request.Amount);
            Assert.Equal(Signed(Setting("TortaNorMerchantId"), Setting("TortaNorUserName"), Card, "705", request.ReferenceKey), request.SignatureHash);
            // The user/merchant check needs the database: the bank is never called.
            Assert.Equal(0, request.RetryAttemptCount);
            AssertFailed(response.StatusResponse);
        }

        [Fact]
        public void IPDAuthorizeSignsTheTranIdAndAmount()
        {
            var request = new IPDAuthorizeRequest { Credentials = new Credentials(), TranId = "T-9", TransactionAmount = 3, CardNumber = Card };
            var response = bl.IPDAuthorize(request);

            // Here the TranId takes the card's place in the signed text, and an amount of 3 is
            // signed as 300.
            Assert.Equal(Signed(Setting("TortaNorMerchantId"), Setting("TortaNorUserName"), "T-9", "300", request.ReferenceKey), request.SignatureHash);
            AssertFailed(response.StatusResponse);
        }

        [Fact]
        public void RefundSignsTheTranIdWithoutTheAmount()
        {
            var request = new RefundRequest { Credentials = new Credentials(), TranId = "T-9", TransactionAmount = 2.5, MerchantDetails = new MerchantDetails() };
            var response = bl.Refund(request);

            Assert.Equal(250, request.Amount);
            // The refund converts 2.5 to 250 cents, but signs only merchant id, user name, TranId
            // and reference key.
            Assert.Equal(Signed(Setting("TortaNorMerchantId"), Setting("TortaNorUserName"), "T-9", request.ReferenceKey), request.SignatureHash);
            // Three retry attempts are recorded when the bank gives no answer.
            Assert.Equal(3, request.RetryAttemptCount);
            AssertFailed(response.StatusResponse);
        }

        [Fact]
        public void ReverseSignsTheOriginalIdentifier()
        {
            var request = new ReverseRequest
            {
                Credentials = new Credentials(),
                OriginalData = new OriginalData { OriginalIdentifierType = "TranId", OriginalDataIdentifier = "T-9" },
                MerchantDetails = new MerchantDetails()
            };
            var response = bl.Reverse(request);

            // The reverse signs the OriginalDataIdentifier value, not its identifier type.
            Assert.Equal(Signed(Setting("TortaNorMerchantId"), Setting("TortaNorUserName"), "T-9", request.ReferenceKey), request.SignatureHash);
            Assert.Equal(3, request.RetryAttemptCount);
            AssertFailed(response.StatusResponse);
        }

        [Fact]
        public void TransactionStatusLeavesAnUnansweredLookupToTheCaller()
        {
            var request = new TransactionStatusRequest { Credentials = new Credentials(), OriginalData = new OriginalData { OriginalDataIdentifier = "T-9" } };

            // The HTTP helper swallows the WebException this job handles, so the empty answer surfaces
            // as an exception (027's TransactionStatusApi logs it).
            Assert.ThrowsAny<Exception>(() => bl.TransactionStatus(request));
            // The version setting is written into the credentials before the lookup fails.
            Assert.Equal(Setting("TortaNorVersion"), request.Credentials.Version);
        }

        [Fact]
        public void PSBINCheckReadsItsCredentialsFromTheDatabaseFirst()
        {
            var request = new PSBINCheckRequest { Credentials = new Credentials(), BIN = "411111" };
            var response = bl.PSBINCheck(request);

            // MerchantId stays null because this job reads its credentials from the database
            // first, and that read fails.
            Assert.Null(request.Credentials.MerchantId);
            AssertFailed(response.StatusResponse);
        }

        [Fact]
        public void AuditCallsFallBackWithoutTheDatabase()
        {
            // Each audit helper falls back to a default when its database call fails: 0 for counts
            // and ids, or an empty list.
            Assert.Equal(0, bl.saveRequest(new saveTortanorRequest { FunctionName = "EcomEbtDebitApi" }));
            Assert.Equal(0, bl.saveResponse(new saveTortanorResponse { status = "Success" }, 1));
            Assert.Equal(0, bl.UpdateTortaNorTransactionStatus(1, "Void"));
            Assert.Equal(0, bl.UpdateAccuResponseCode("00", 1));
            Assert.Empty(bl.GetTortaNorRequestResponse());
            Assert.Equal(0, bl.GetTortaNorRequestResponseById(1).Id);
            // These lookups return objects rather than null, so their default fields can be read
            // directly.
            Assert.Null(bl.GetTortaNorPinLessDebitRequest().TransType);
            Assert.False(bl.GetTortaNorInitiateRequest().IsActive);
            Assert.Equal(0, bl.GetTortaNorIPDAuthorizeRequest().Id);
            Assert.Equal(0, bl.GetTortaNorReverseRequest().Id);
        }
    }
}
