/*
 * Declares the contracts for issuing a token from user credentials and for checking a token
 * against a user, category and merchant.
 */
using System.Web;
using GiftCardTransaction.TransactionEntities.Request_Response;

namespace GiftCardTransaction.Interfaces
{
    internal interface ITokenBuilder
    {
        GiftCardTokenResponse Build(GiftCardUserCredentials creds);
    }

    public interface ITokenValidator
    {
        bool IsValid(string token,int UserID, string category, string merchantId);
    }
}
