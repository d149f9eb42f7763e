/*
 * Thin business-layer facade: each static method passes its arguments straight to the matching
 * DLQuickBooks method and returns the result unchanged. Null results, zero results and rethrown
 * exceptions from the data layer therefore reach QuickBooksConfiguration as they are.
 */
using QuickBooksOnline.DAL;
using QuickBooksOnline.Entity;
using QuickBooksOnline.QuickBooksModel;
using System.Collections.Generic;

namespace QuickBooksOnline.BAL
{
    public class BLQuickBook
    {
        public static UserClaim UserConnectedWithQuickBook(int userId)
        {
            return DLQuickBooks.UserConnectedWithQuickBook(userId);
        }

        public static int GetCustomerReference(int userId, int customerId)
        {
            return DLQuickBooks.GetCustomerReference(userId, customerId);
        }

        public static void AddCustomerTransaction(List<QuickBookTransaction> model)
        {
            DLQuickBooks.AddCustomerTransaction(model);
        }

        public static OAuthTokens GetTokenDetails(int userId)
        {
            return DLQuickBooks.GetTokenDetails(userId);
        }

        public static void AddUpdateQuickBookToken(UserClaim userClaim)
        {
            DLQuickBooks.AddUpdateQuickBookToken(userClaim);

        }

    }
}
