/*
 * Public contract that checks a token string against a user id and answers true or false.
 */
namespace WCFRetailApi.Interfaces
{
    public interface ITokenValidator
    {
        bool IsValid(string token, int UserID);
    }
}
