/*
 * Drives BLAddDetails jobs only as far as their own checks on merchant, token, required fields and
 * dates. It also tests three helpers directly: the card issuer chosen from the leading digits, the
 * blanking of card tags in a gateway request string, and a JWT from GlobalHandler checked against
 * an HMAC-SHA256 signature recomputed here.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using AdditionalAPI;
using AdditionalAPI.BAL;
using AdditionalAPI.DAL;
using AdditionalAPI.Model;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Gateway.Tests
{
    // Part 003: customer profiles with card/ACH on file, recurring setup, transaction listing and 3-D Secure
    // validation, reached the way 027 reaches them (AdditionalAPI.BAL.BLAddDetails). No SQL Server, no WCF request
    // (so the Authorization token is refused) and no CyberSource host here: each job goes as far as its own checks.
    public class Part003Tests
    {
        /// <summary>
        /// A profile with both a card and ACH details; only the merchant id differs between
        /// callers.
        /// </summary>
        private static CreateCustomerProfileRequest ProfileRequest(string merchantId)
        {
            return new CreateCustomerProfileRequest
            {
                profile = new CustomerProfile
                {
                    email = "a@b.c",
                    paymentProfiles = new PaymentProfiles
                    {
                        billTo = new BillTo { MerchantId = merchantId, TerminalId = "T1", phoneNumber = "7870000000" },
                        payment = new Payment
                        {
                            customerProfileId = "12",
                            creditCard = new CreditCard { cardNumber = "4111111111111111", expirationDate = "12/30", cardType = "Credit" },
                            ACHDetail = new ACHDetailRequest { AccountNumber = "123456", RoutingNumber = "021000021", AccountType = "Checking", OperationType = "Sale" }
                        }
                    }
                }
            };
        }

        [Fact]
        public void CreateCustomerProfileWithoutMerchantIsRefused()
        {
            // An empty merchant id is refused with a message, before any profile id is set.
            CreateCustomerProfileResponse response = new BLAddDetails().CreateCustomerProfile(ProfileRequest(""));

            Assert.Equal("MerchantId Should Not Be Empty!", response.ResponseMessage);
            Assert.Null(response.customerProfileId);
        }

        [Fact]
        public void AddMultipleCOFAndAOHWithoutTokenIsUnauthorized()
        {
            CreateCustomerProfileResponse response = new BLAddDetails().AddMultipleCOFAndAOH(ProfileRequest("M1"));

            // The asserts compare exact strings, and the two token messages differ ("unauthorize
            // access." here, "unathorize access" below), so each wording must stay as it is.
            Assert.Equal("unauthorize access.", response.TokenExpirestatus);
            Assert.Null(response.CardONFileId);
        }

        [Fact]
        public void GetCustomerDetailWithoutTokenIsUnauthorized()
        {
            var request = new GetCustomerProfileRequest { customerProfileId = "12", emailID = "a@b.c", MobileNumber = "1", MercahntNumber = "M1" };

            GetCustomerProfileResponse response = new BLAddDetails().GetCustomerDetail(request);

            Assert.Equal("unathorize access", response.TokenExpirestatus);
            Assert.Null(response.profile);
        }

        [Fact]
        public void SaveRecurringDetailReportsTheFirstMissingRequiredField()
        {
            // Only the invoice number and card type are set. The test checks that the message ends
            // in "is required", not which field it names.
            var request = new EcommTransRequest { InvoiceNumber = "INV1", TransactionCardType = "Credit" };

            EcommTransResponse response = new BLAddDetails().SaveRecurringDetail(request);

            Assert.EndsWith("is required", response.ResponseMessage);
            Assert.Null(response.ReccuringId);
        }

        [Fact]
        public void GetTransactionListingChecksDatesBeforeTheToken()
        {
            var bl = new BLAddDetails();

            // Without a start date the date message comes back. With both dates the token check
            // refuses next, which shows that dates are checked first.
            Assert.Equal("StartDate Should Not Be Empty!", bl.GetTransactionListing(new GetTransactionListingRequest { MID = "M1", endDate = "2024-01-31" }).ResponseMessage);
            Assert.Equal("unathorize access", bl.GetTransactionListing(new GetTransactionListingRequest { MID = "M1", startDate = "2024-01-01", endDate = "2024-01-31" }).TokenExpirestatus);
        }

        [Fact]
        public void PaymentvalidateWithoutCardNumberIsRefusedByValidation()
        {
            var request = new Ecomm3DSecureTransRequest { MerchantId = "M1", Is3DSecure = "1", ExpiryDate = "12/30" };

            // The card number is missing, so validation refuses and IsPaymentValidated stays
            // false.
            Ecomm3DSecureTransResponse response = new BLAddDetails().Paymentvalidate(request);

            Assert.EndsWith("is required", response.ResponseMessage);
            Assert.False(response.IsPaymentValidated);
        }

        /// <summary>
        /// Rows by leading digits: 4 gives Visa, and both 55 and 2221 give MC. A leading 37 gives
        /// Elvibex, 6011 gives DCI, and 18 gives None.
        /// </summary>
        [Theory]
        [InlineData("4111111111111111", DLAddDetails.CardIssuer.Visa)]
        [InlineData("5500000000000004", DLAddDetails.CardIssuer.MC)]
        [InlineData("2221000000000009", DLAddDetails.CardIssuer.MC)]
        [InlineData("378282246310005", DLAddDetails.CardIssuer.Elvibex)]
        [InlineData("6011000990139424", DLAddDetails.CardIssuer.DCI)]
        [InlineData("1800000000000000", DLAddDetails.CardIssuer.None)]
        public void CardIssuerFollowsTheBinRanges(string cardNumber, DLAddDetails.CardIssuer expected)
        {
            Assert.Equal(expected, DLAddDetails.GetCardIssuer(cardNumber));
        }

        [Fact]
        public void CardDataIsBlankedInTheGatewayRequestAndAMissingTagLeavesTheRestIntact()
        {
            var dl = new DLAddDetails();

            // The values of S03, S04, S06, S12, S37 and S48 are emptied while their tags stay.
            // S00, S05, S38 and S49 keep their values, and tags that were already empty stay
            // empty.
            Assert.Equal("S00=102&S03=&S04=&S05=Credit&S06=&S07=&S08=&S12=&S13=&S37=&S38=Keyed&S48=&S49=5",
                dl.RemoveCardInformationForSaveRecurring("S00=102&S03=4111111111111111&S04=3012&S05=Credit&S06=123&S07=&S08=&S12=x&S13=&S37=y&S38=Keyed&S48=cavv&S49=5"));
            // Tags absent from the input are not added, and S04 is still blanked.
            Assert.Equal("S00=102&S04=&S05=Credit", dl.RemoveCardInformationForSaveRecurring("S00=102&S04=3012&S05=Credit"));
        }

        [Fact]
        public void GeneratedJwtIsSignedWithTheApiKeyAndNamesTheOrgUnit()
        {
            var cyberSource = new CyberSource();

            // cyberSource is passed by ref, and the token's JWT is also stored in its
            // JWTContainer.
            TokenJWTResponse token = new GlobalHandler().JWTToken(ref cyberSource, "secret-key", "api-id", "org-1");

            string[] parts = token.JWT.Split('.');
            Assert.Equal(3, parts.Length);
            Assert.Equal(token.JWT, cyberSource.JWTContainer);
            // Base64url to base64: swap - and _ back, then pad with = to a multiple of four. For
            // example, length 50 gives (4 - 2) % 4 = 2 pad characters, and length 48 gives none.
            string payload = parts[1].Replace('-', '+').Replace('_', '/');
            JObject claims = JObject.Parse(Encoding.UTF8.GetString(Convert.FromBase64String(payload.PadRight(payload.Length + (4 - payload.Length % 4) % 4, '='))));
            Assert.Equal("api-id", (string)claims["iss"]);
            Assert.Equal("org-1", (string)claims["OrgUnitId"]);
            Assert.Equal(token.JWTId, (string)claims["jti"]);
            using (var hmac = new HMACSHA256(Encoding.UTF8.GetBytes("secret-key")))
            {
                // The signature must equal HMAC-SHA256 over "header.payload" with the key's UTF-8
                // bytes, written as base64url without padding.
                string expected = Convert.ToBase64String(hmac.ComputeHash(Encoding.UTF8.GetBytes(parts[0] + "." + parts[1]))).TrimEnd('=').Replace('+', '-').Replace('/', '_');
                Assert.Equal(expected, parts[2]);
            }
        }
    }
}
