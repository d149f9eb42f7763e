using System;
using DatawireIDRegistration.Business;
using DatawireIDRegistration.Models;
using Xunit;

namespace Gateway.Tests
{
    // Part 012: Datawire merchant registration (RegisterDatawire in 027 -> Registration -> DatawireHandler).
    public class Part012Tests
    {
        [Fact]
        public void RegisterDatawireFailsAtTheDatabaseWhenNoneIsReachable()
        {
            var request = new DataWireRegistration { UserID = 1, CreditMerchantId = "123456789012345", CreditTerminalId = "ABCDEFGH", UseSameMIDTID = true };
            // The user/FirstDataDatawire check is the first step; without SQL Server it throws out of the job.
            Assert.ThrowsAny<Exception>(() => new Registration().MerchantRegistrationDataWire(request));
        }

        [Theory]
        [InlineData("")]                 // no FirstData ID: nothing is sent
        [InlineData("12345678901234")]   // shorter than MID(15) + TID(8): the request cannot be built
        public void RegisterWithDataWireReportsFailureWithoutDid(string firstDataId)
        {
            string datawireId;
            Assert.False(new DatawireHandler().RegisterWithDataWire(firstDataId, out datawireId));
            Assert.Null(datawireId);
        }
    }
}
