/*
 * Checks a caller's token against the one DLTransaction returns for the user: IsValid returns true
 * only on an exact string match, sets IsTokenExist on the instance, and sets the static
 * TokenExpired, which all instances share so the last call wins.
 */
using WCFRetailApi.DAL;
using WCFRetailApi.Interfaces;

namespace WCFRetailApi.Business
{
    public class TokenValidator : ITokenValidator
    {
        private bool _isTokenExist
        {
            get;
            set;
        }

        public bool IsTokenExist
        {
            get
            {
                return _isTokenExist;
            }
            set
            {
                _isTokenExist = value;
            }
        }

        public static string TokenExpired { get; set; }

        public bool IsValid(string token, int userID)
        {
            try
            {
                string dbToken = DLTransaction.GetToken(userID, token);
                if (dbToken == token)
                {
                    _isTokenExist = true;
                    TokenExpired = "Used";
                    return true;
                }
                else
                {
                    // A mismatch marks TokenExpired "Expired" either way; IsTokenExist then tells
                    // a user with no stored token apart from one whose stored token differs.
                    TokenExpired = "Expired";
                    if (string.IsNullOrEmpty(dbToken))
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
                throw;
            }
        }
    }
}
