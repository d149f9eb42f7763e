/*
 * Follows each Giact bank-account job as far as the Giact call, and checks the inquiry built for
 * each service. setGiactServicesRequest turns a GverifyRequest into a GiactInquiry_5_8 whose
 * enabled flag and customer fields depend on the service chosen. GetgVerifyDetails first decrypts
 * the account data in place, then turns the failed call into an error message on the response. The
 * response-code lookup falls back to an empty text.
 */
using System;
using GiactServices;
using GiactServices.Models;
using GiactServices.QuareLin;
using WCFRetailApi.Utility;
using Xunit;

namespace Gateway.Tests
{
    // Part 018: Giact bank-account checks (gVerify, gAuthenticate, gIdentify) through Giact.GetgVerifyDetails.
    // Giact and the ParadigmRetail_PROD database are hosts that can't be had here, so the jobs are followed
    // to the Giact call; the inquiry each job sends is checked through setGiactServicesRequest.
    public class Part018Tests
    {
        /// <summary>
        /// The helper fills every customer field so each test can see what the chosen service keeps
        /// or drops. The three flags select gVerify, gAuthenticate or gIdentify.
        /// </summary>
        private static GverifyRequest Request(bool gVerify, bool gAuthenticate, bool gIdentify, DateTime? dateOfBirth = null)
        {
            return new GverifyRequest
            {
                AccountNumber = "123456789", RoutingNumber = "021000021", CheckAmount = 25.5, UserId = 7,
                GVerifyEnabled = gVerify, GAuthenticateEnabled = gAuthenticate, GIdentifyEnabled = gIdentify,
                objGiactCustomerInformation = new GiactCustomerInformation
                {
                    FirstName = "Ann", MiddleName = "B", LastName = "Lee", BusinessName = "Lee Bakery",
                    AddressLine1 = "1 Main St", City = "Austin", State = "TX", ZipCode = "73301", Country = "US",
                    PhoneNumber = "5125550100", TaxId = "123456789", DateOfBirth = dateOfBirth
                }
            };
        }

        [Fact]
        public void GVerifyDecryptsTheAccountThenStopsAtGiactWithTheErrorInTheResponse()
        {
            var request = Request(true, false, false);
            // The account and routing numbers go in encrypted. Afterwards the request holds them
            // in plain text, so the job decrypts them in place before calling Giact.
            request.AccountNumber = EncryptionManager.Encrypt("123456789");
            request.RoutingNumber = EncryptionManager.Encrypt("021000021");

            GverifyResponse response = new Giact().GetgVerifyDetails(request);

            Assert.Equal("123456789", request.AccountNumber);
            Assert.Equal("021000021", request.RoutingNumber);
            // The Giact failure is reported in ErrorMessage rather than thrown, with no
            // verification result and GiactId left at 0.
            Assert.False(string.IsNullOrEmpty(response.ErrorMessage));
            Assert.Null(response.VerificationResponse);
            Assert.Equal(0, response.GiactId);
        }

        [Fact]
        public void GAuthenticateSendsThePersonAndTheCheckingAccount()
        {
            var dob = new DateTime(1980, 5, 17);
            GiactInquiry_5_8 inquiry = new Giact().setGiactServicesRequest(Request(false, true, false, dob));

            Assert.True(inquiry.GAuthenticateEnabled);
            Assert.False(inquiry.GVerifyEnabled || inquiry.GIdentifyEnabled);
            // gAuthenticate sends the person's three names and date of birth along with the check,
            // whose account type is set to Checking.
            Assert.Equal(new[] { "Ann", "B", "Lee" }, new[] { inquiry.Customer.FirstName, inquiry.Customer.MiddleName, inquiry.Customer.LastName });
            Assert.Equal(dob, inquiry.Customer.DateOfBirth);
            Assert.Equal("123456789", inquiry.Check.AccountNumber);
            Assert.Equal("021000021", inquiry.Check.RoutingNumber);
            Assert.Equal(25.5, inquiry.Check.CheckAmount);
            Assert.Equal(BankAccountType.Checking, inquiry.Check.AccountType);
        }

        [Fact]
        public void GIdentifySendsTheBusinessWithoutThePersonsName()
        {
            GiactInquiry_5_8 inquiry = new Giact().setGiactServicesRequest(Request(false, false, true));

            Assert.True(inquiry.GIdentifyEnabled);
            // gIdentify blanks the three name fields but keeps the business name and the tax id.
            Assert.Equal(new[] { "", "", "" }, new[] { inquiry.Customer.FirstName, inquiry.Customer.MiddleName, inquiry.Customer.LastName });
            Assert.Equal("Lee Bakery", inquiry.Customer.BusinessName);
            Assert.Equal("123456789", inquiry.Customer.TaxId);
            // no date of birth given: the inquiry carries today's date
            Assert.Equal(DateTime.Now.Date, inquiry.Customer.DateOfBirth.Date);
        }

        [Fact]
        public void VerificationWithoutCustomerDetailsSendsOnlyTheCheck()
        {
            var request = Request(true, false, false);
            request.objGiactCustomerInformation = null;   // as part 020 calls it

            GiactInquiry_5_8 inquiry = new Giact().setGiactServicesRequest(request);

            // With no customer information the inquiry has no Customer at all, yet the check
            // details are still filled.
            Assert.Null(inquiry.Customer);
            Assert.Equal("123456789", inquiry.Check.AccountNumber);
        }

        [Fact]
        public void ResponseCodeLookupGivesAnEmptyTextWhenTheDatabaseCannotBeRead()
        {
            // When the database cannot be read, the response-code lookup returns an empty message
            // instead of throwing.
            Assert.Equal("", new Giact().GetGaictResponseMessage(1, "GS01"));
        }
    }
}
