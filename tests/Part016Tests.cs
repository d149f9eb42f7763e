/*
 * Exercises EMVRetail helpers that need no host. The API token is checked by decrypting it back
 * into pipe-separated fields, and token validation outside a web request is checked too. A
 * TapReward sign-up with the service unreachable is covered, along with the length-prefixed
 * Maestro table 14 and the guard on the card-digits report, which rejects the request before any
 * query.
 */
using System;
using System.Collections.Generic;
using EMVRetail.Business;
using EMVRetail.TransactionBuilder;
using Xunit;

namespace Gateway.Tests
{
    /// <summary>
    /// Part 016 (EMVRetail): the API token, the TapReward sign-up, the bit-63 table 14 of a
    /// Maestro sale and the card-digits reports, without a host.
    /// </summary>
    public class Part016Tests
    {
        [Fact]
        public void CreateToken_EncryptsMerchantTerminalDefaultKeyDateAndFilter()
        {
            // The date goes in as text and comes back unchanged, so the comparison holds however
            // the culture formats it.
            string date = DateTime.UtcNow.AddDays(1).ToString();
            string token = TokenHandler.CreateToken("M100", "T200", date, "User", null);

            Assert.False(string.IsNullOrEmpty(token));
            Assert.DoesNotContain("M100", token);
            // The decrypted token holds five fields: merchant, terminal, the default key text used
            // when the key is null, the date and the user.
            string plain = ParadigmGateway.Business.EncryptManager.Decrypt(token);
            Assert.Equal("M100|T200|YOUR_TOKEN_KEY|" + date + "|User", plain);
        }

        [Fact]
        public void CreateToken_ReplacesPipesInAGivenKeySoTheFieldsStayApart()
        {
            string plain = ParadigmGateway.Business.EncryptManager.Decrypt(
                TokenHandler.CreateToken("M1", "T1", "2030-01-01", "User", "a|b"));

            // A pipe inside the given key becomes '?', so splitting on pipes still yields exactly
            // five fields.
            string[] fields = plain.Split('|');
            Assert.Equal(5, fields.Length);
            Assert.Equal("a?b", fields[2]);
        }

        [Fact]
        public void ValidateToken_OutsideAWebRequest_IsFalseNotAnException()
        {
            // With no web request to read the token from, the check returns false.
            Assert.False(TokenHandler.ValidateToken());
        }

        [Fact]
        public void TapRewardSignUp_WithTheServiceUnreachable_ReturnsAnEmptyResponse()
        {
            var request = new TapRewardSignUpRequest { UserId = 1, MerchantId = "M100", PhoneNumber = "7875550100", IsRetail = true };

            TapRewardSignUpResponse response = new TapReward().SignUp(request);

            // An unreachable service still produces a response object; only its Data is null.
            Assert.NotNull(response);
            Assert.Null(response.Data);
        }

        [Fact]
        public void MaestroSaleTable14_IsTheTableIdWithItsTwoByteLength()
        {
            string table = new ParadigmGateway.Business.SendTransaction().SetTableProperties(new ParadigmGateway.Entities.Table14AdditionalMaestroData());

            // The leading |00|02 counts the two table-id bytes that follow; an empty table carries
            // nothing more.
            Assert.Equal("|00|02|31|34", table);
        }

        [Fact]
        public void CardDigitsReport_WithoutLastDigits_IsTheFailureReplyWithoutADatabaseCall()
        {
            // A blank CardLastDigits is rejected up front, which gives the fixed failure reply
            // without querying the database.
            var request = new Dictionary<string, string> { { "UserId", "5" }, { "ReportType", "4" }, { "CardLastDigits", " " } };

            string reply = new ParadigmGateway.Business.Reports().GetTransactionFromCardNumber(request);

            Assert.Equal("R00=0&R01=Failed.&R02=&", reply);
        }
    }
}
