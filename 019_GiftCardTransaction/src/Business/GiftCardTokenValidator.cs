/*
 * Checks a token by fetching the stored value from the data layer and comparing it exactly with
 * the one supplied. The outcome is recorded in an instance flag and a static status string.
 */
using GiftCardTransaction.DAL;
using GiftCardTransaction.Interfaces;

namespace GiftCardTransaction.Business
{
    public class GiftCardTokenValidator : ITokenValidator
    {
        private bool _isTokenExist { set; get; }
        public bool IsTokenExist { set { _isTokenExist = value; } get { return _isTokenExist; } }
        /// <summary>
        /// A static value shared by all instances and threads, so the latest IsValid call on any
        /// instance overwrites it.
        /// </summary>
        public static string TokenExpired { set; get; }

        public bool IsValid(string token, int userID, string category, string merchantId)
        {
            try
            {
                string tokenVal;
                tokenVal = DLTransaction.GetToken(token, userID, category,merchantId);
                // The comparison is ordinal and case-sensitive. If the lookup returns the same
                // string, the token counts as valid and is marked "Used".
                if (tokenVal == token)
                {
                    _isTokenExist = true;
                    TokenExpired = "Used";
                    return true;
                }
                else
                {
                    TokenExpired = "Expired";
                    // On a mismatch, IsTokenExist is true only when the lookup returned some
                    // non-empty value, meaning a different stored token.
                    if (string.IsNullOrEmpty(tokenVal))
                    {
                        _isTokenExist = false;
                    }
                    else
                    {
                        _isTokenExist = true;
                    }
                    return false;
                }
            }
            catch
            {
                // Rethrows without wrapping, so data-layer exceptions reach the caller with their
                // original stack trace.
                throw;
            }

        }
    }

 
}
