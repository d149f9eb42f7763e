using System;
using EMVTalrivik.Business;
using EMVTalrivik.Entities;
using ParadigmGateway.Business;
using Xunit;

namespace Gateway.Tests
{
    // Part 017 (EMVTalrivik): ticket totals, re-authorization day, ticket card transactions
    // (log masking), ticket reports, EncryptManager and login. SQL Server is not here: the jobs
    // that read the ticket database are shown to fail at that call with their own reply.
    public class Part017Tests
    {
        private static User Merchant(bool autoCalculate = false, bool loto = true, bool serviceTax = false)
        {
            return new User
            {
                UserId = 17, IsTaxesEnables = true, IsAllowLotoGeneration = loto, IsTaxAutoCalculate = autoCalculate,
                SaleTax = 10.5, MunicipalTaxs = 1, ReducedStateTax = 7m, IsServiceTax = serviceTax, ServiceTax = 3
            };
        }

        private static SplitPaymentTicketRequest Ticket(decimal amount, decimal food, decimal tip)
        {
            return new SplitPaymentTicketRequest { UserId = 17, TransactionAmount = amount, FoodAmount = food, TipAmount = tip, TaxType = "P" };
        }

        [Fact]
        public void CalculateTotal_MerchantRates_AddsStateMunicipalTaxAndTip()
        {
            var request = Ticket(100m, 0m, 5m);

            decimal total = new PartialPaymentTalriVik().CalculateTotalBill(Merchant(), request);

            // 100 + 10.50 state (10.5 %) + 1.00 municipal (1 %) + 5 tip
            Assert.Equal(116.50m, total);
            Assert.Equal(10.5m, request.StateTax);
            Assert.Equal(1m, request.MunicipalTax);
        }

        [Theory]
        // automatic tax: the amount already holds the taxes, only the tip is added
        [InlineData(true, true, false, 105.00)]
        // lottery generation off: no state or municipal tax
        [InlineData(false, false, false, 105.00)]
        // merchant service tax (3 %) on top of the amount, with lottery off
        [InlineData(false, false, true, 108.00)]
        public void CalculateTotal_TaxRules(bool autoCalculate, bool loto, bool serviceTax, double expected)
        {
            decimal total = new PartialPaymentTalriVik().CalculateTotalBill(Merchant(autoCalculate, loto, serviceTax), Ticket(100m, 0m, 5m));

            Assert.Equal((decimal)expected, total);
        }

        [Fact]
        public void CalculateTotal_FoodPart_TakesReducedStateTaxNotStateTax()
        {
            // 60 taxed at 10.5 % state, 40 of food at the reduced 7 %, 1 % municipal on the 60
            decimal total = new PartialPaymentTalriVik().CalculateTotalBill(Merchant(), Ticket(100m, 40m, 0m));

            Assert.Equal(100m + 6.30m + 2.80m + 0.60m, total);
        }

        [Fact]
        public void CalculateTotalAmountTalriVik_WithoutTicketDatabase_LeavesTotalUnset()
        {
            TotalAmountTicketResponse response = new PartialPaymentTalriVik().CalculateTotalAmountTalriVik(Ticket(100m, 0m, 5m));

            Assert.Null(response.TotalAmount);
        }

        [Fact]
        public void GetReauthorizationDay_ReachesTicketDatabase_AndPassesItsFailureOn()
        {
            var request = new GetReauthorizationDayRequest { MerchantID = "M1", TerminalID = "T1", CardBrand = "v" };

            Assert.ThrowsAny<Exception>(() => new GetReauthorizationDay().GetReauthorizationDeuDay(request));
        }

        [Fact]
        public void TicketTransactionLog_CardFieldsAreCutFromRequestAndPayload()
        {
            var handler = new EMVHandleRequestTicket();
            string request = "S00=102&S01=17&S02=x&S03=4111111111111111&S04=2512&S05=1&S06=123&S07=4111111111111111=2512&S08=&S12=PINBLOCK&S13=0&S48=9f26ab&S49=1";

            string logged = handler.RemoveCardInformation(request);
            string payload = handler.RemovePayloadCardInformation("4111111111111111", "2512", "123", "", "PINBLOCK", "9f26ab",
                "X|4111111111111111|Y|2512|Z|9F26AB|W|PINBLOCK");
            string track2Payload = handler.RemovePayloadCardInformation("", "", "", "5500000000000004=2601", "", "", "T5500000000000004D2601E");

            Assert.Equal("S00=102&S01=17&S02=x&S03=&S04=&S05=1&S06=&S07=&S08=&S12=&S13=0&S48=&S49=1", logged);
            // the pipes go first; EMV data is matched in upper case
            Assert.Equal("XYZW", payload);
            // track 2 is matched with D in place of =
            Assert.Equal("TE", track2Payload);
        }

        [Fact]
        public void TicketReport_WithoutTicketDatabase_ReturnsTheFailedReply()
        {
            var request = new System.Collections.Generic.Dictionary<string, string>();

            string reply = TalriVikReport.GetOpenTicketReportData(request);

            Assert.StartsWith("R00=0&R01=Failed.&", reply);
        }

        [Fact]
        public void EncryptManager_DecryptGivesBackThePlainText()
        {
            string cipher = EncryptManager.Encrypt("4111111111111111");

            Assert.NotEqual("4111111111111111", cipher);
            Assert.Equal("4111111111111111", EncryptManager.Decrypt(cipher));
        }

        [Fact]
        public void Login_PasswordIsComparedAsUpperCaseMd5OfTheTrimmedText()
        {
            // MD5("secret")
            var user = new User { UserName = "tk", Password = "5EBE2294ECD0E0F08EAB7690D2A6EE69" };

            Assert.True(PelbeTo.Business.LoginNRegistration.AuthenticateUser(user, new PelbeTo.Entities.LoginRequest { UserName = "tk", PassWord = " secret " }));
            Assert.False(PelbeTo.Business.LoginNRegistration.AuthenticateUser(user, new PelbeTo.Entities.LoginRequest { UserName = "tk", PassWord = "Secret" }));
        }
    }
}
