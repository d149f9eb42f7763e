using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using QuickBooksOnline.BAL;
using QuickBooksOnline.Entity;
using QuickBooksOnline.QuickBooksModel;
using Xunit;

namespace Gateway.Tests
{
    // Part 022: posting a payment to QuickBooks Online and keeping its tokens fresh.
    // No SQL Server and no token service here, so each job shows how it handles the failed host call.
    public class Part022Tests
    {
        [Fact]
        public void SyncTransactionWithoutALinkedCompanyPostsNothing()
        {
            var response = QuickBooksConfiguration.SyncTransaction(new UserClaim { UserId = 7, CustomerId = 3, TotalTransactionAmount = 12.50m });
            // No service context: neither the success code nor the error code.
            Assert.Null(response.StatusCode);
            Assert.Null(response.Message);
        }

        [Fact]
        public async Task RenewAccesstokenSwallowsAFailedRefresh()
        {
            var claim = new UserClaim { UserId = 7, RealMId = "123", RefreshToken = "old", AccessToken = "old" };
            Assert.Null(await Record.ExceptionAsync(() => QuickBooksConfiguration.RenewAccesstoken(claim)));
            Assert.Equal("old", claim.AccessToken);
        }

        [Fact]
        public void CheckTokenExpiredFailsWhenTheTokenRowCannotBeRead()
        {
            Assert.ThrowsAny<Exception>(() => QuickBooksConfiguration.CheckTokenExpired(new UserClaim { UserId = 7 }));
        }

        [Fact]
        public void LookupsFallBackWhileWritesOfPaymentsRethrow()
        {
            var claim = BLQuickBook.UserConnectedWithQuickBook(7);
            Assert.NotNull(claim);
            Assert.False(claim.IsConnected);
            Assert.Equal(0, BLQuickBook.GetCustomerReference(7, 0));
            // A token save failure is only logged; a payment record failure reaches the caller.
            BLQuickBook.AddUpdateQuickBookToken(new UserClaim { UserId = 7, RealMId = "123" });
            Assert.ThrowsAny<Exception>(() => BLQuickBook.AddCustomerTransaction(new List<QuickBookTransaction> { new QuickBookTransaction { MerchantId = "7" } }));
        }
    }
}
