using System;
using System.ServiceModel;
using ACHProfitStar.BAL;
using ACHProfitStar.DAL;
using ACHProfitStar.ModelAch;
using Xunit;

namespace Gateway.Tests
{
    // Part 001: ACH payments, ACH reports and mobile check deposit over the ProfitStars services, reached the way
    // 027 reaches them (ACHProfitStar.BAL.BLDetails). No SQL Server and no ProfitStars host here: the jobs go as far
    // as the code goes without them and end in the code's own failure response.
    public class Part001Tests
    {
        [Fact]
        public void MerchantPayoutToAnotherAccountIsRefusedBeforeAnyCall()
        {
            var request = new AuthorizeTransactionReq();
            request.AuthorizeTransactionData.UserId = 7;
            request.AuthorizeTransactionData.TransactionData.IsMerchant = true;
            request.AuthorizeTransactionData.TransactionData.MainMerchantId = "M-100";
            request.AuthorizeTransactionData.TransactionData.FirstName = "M-200";
            request.AuthorizeTransactionData.TransactionData.TotalAmount = 25.00m;

            AuthorizeTransactionResponse response = new BLDetails().AuthorizeTransaction(request);

            Assert.False(response.Success);
            Assert.Equal("NotEligible", response.ResponseCode);
            Assert.StartsWith("Possible Cross Account", response.ResponseMessage);
            Assert.Equal("", response.ReferenceNumber);
        }

        [Fact]
        public void MobileDepositWithoutItsHostsEndsInAFailedStatusWithTheAmount()
        {
            var request = new MRDCRequest { UserId = 7, PhoneKey = "phone", Amount = 42.10m, FrontImage = "", RearImage = "" };

            MRDCResponse response = new BLDetails().MRDCProfitStar(request);

            Assert.Equal("03", response.ErrorStatus);
            Assert.Equal(42.10m, response.Amount);
            Assert.Null(response.ItemReference);
        }

        [Fact]
        public void HistoricalEventsWithoutTheReportingHostComeBackEmpty()
        {
            var request = new GetHistoricalEventsReq { EntityId = 5, locationIds = 9, beginTransDate = "2024-01-01", endTransDate = "2024-01-31" };

            Assert.Empty(new BLDetails().GetHistoricalEventsACHWithEidAndLid(request));
        }

        [Fact]
        public void EntityAndLocationLookupWithoutTheDatabaseReportsFailure()
        {
            EidAndLidResponse response = new BLDetails().GetEidAndLidDetails("BRD-1", "Bank", "Customer", "DBA", false);

            Assert.Equal("03", response.StatusCode);
            Assert.Equal("Failed", response.Status);
            Assert.Null(response.EntityId);
        }

        [Theory]
        [InlineData("31/12/2024", true)]   // day first: the processor's date is kept
        [InlineData("12/31/2024", false)]  // month first: replaced by the local time
        [InlineData("", false)]
        public void ProcessorDatesAreKeptOnlyInDayMonthYearForm(string date, bool kept)
        {
            Assert.Equal(kept, new DLDetails().validateDateTime(date));
        }

        [Fact]
        public void AProfitStarsCallGoesOutAsSoapAndFailsOnlyAtTheConnection()
        {
            // The generated TransactionProcessing and remote-deposit clients build their SOAP messages and try the
            // wire; nothing listens on port 1, so the failure is the connection, not the message contracts.
            var binding = new BasicHttpBinding { OpenTimeout = TimeSpan.FromSeconds(5), SendTimeout = TimeSpan.FromSeconds(5) };
            var address = new EndpointAddress("http://127.0.0.1:1/");
            var processing = new ACHProfitStar.com.ProfitStarwsdlReference.TransactionProcessingSoapClient(binding, address);
            var deposit = new ACHProfitStar.com.ProfitStarmRDC.RDCWebServiceClient(binding, address);

            Assert.Throws<EndpointNotFoundException>(() => processing.VoidTransaction(1, "key", 2, 3, "REF-1"));
            Assert.Throws<EndpointNotFoundException>(() => deposit.GetLocations(new ACHProfitStar.com.ProfitStarmRDC.GetLocationsRequest
            {
                RequestId = "R1",
                Credentials = new ACHProfitStar.com.ProfitStarmRDC.TokenCredentials { PhoneKey = "p", SecurityToken = "t" }
            }));
        }
    }
}
