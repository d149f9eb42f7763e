/*
 * Issues and checks encrypted pipe-separated tokens. CreateToken joins merchant ID, terminal ID,
 * key, date string and filter with pipes, then encrypts the result through EncryptManager.
 * ValidateToken decrypts the Authorization header of the current web request, reads those fields
 * by position, and accepts the token only if it has not expired and the filter is "User" with a
 * matching user. TokenReq and TokenResp are plain carriers.
 */
using ParadigmGateway.Business;
using EMVRetail.Entities;
using System;
using System.Linq;
using System.ServiceModel.Web;

namespace EMVRetail.TransactionBuilder
{
    public class TokenReq
    {
        public string MerchantId { get; set; }
        public string TerminalId { get; set; }
    }

    public class TokenResp
    {
        public string Token { get; set; }
    }

    public class TokenHandler
    {
        public static string CreateToken(string MerchantId, string TerminalId, string dateTime, string filter, string key = null)
        {
            if (string.IsNullOrEmpty(key))
                key = "YOUR_TOKEN_KEY".ToString();
            else
            {
                // Pipes in a supplied key become '?' so the key cannot shift the positions that
                // ValidateToken reads after splitting on '|'.
                key = key.Replace('|', '?');
            }
            string encryptValue = MerchantId + "|" + TerminalId + "|" + key + "|" + dateTime + "|" + filter;
            encryptValue = EncryptManager.Encrypt(encryptValue);
            return encryptValue;
        }

        public static bool ValidateToken()
        {
            try
            {
                IncomingWebRequestContext reqinfo = WebOperationContext.Current.IncomingRequest;
                string header = reqinfo.Headers["Authorization"];
                header = EncryptManager.Decrypt(header);
                string[] Json = header.Split('|');
                string MerchantId = Json[0];
                string TerminalId = Json[1];
                // Field 3 is the expiry date, and only the date parts are compared: a token dated
                // tomorrow passes today, while one dated today already fails.
                if (DateTime.UtcNow.Date < Convert.ToDateTime(Json[3]).Date)
                {
                    string filter = Json[4];
                    switch (filter)
                    {
                        case "User":
                            using (EMVRetailParadigmDataContext entities = new EMVRetailParadigmDataContext())
                            {
                                User objUser = entities.User.Where(x => x.CreditMerchantID == MerchantId && x.CreditTerminalID == TerminalId).FirstOrDefault();
                                if (objUser != null)
                                {
                                    return true;
                                }
                                else
                                {
                                    return false;
                                }
                            }
                        default:
                            return false;
                    }
                }
                else
                {
                    return false;
                }

            }
            catch
            {
                // Any exception, such as too few fields or an unparseable date, yields false
                // instead of reaching the caller.
                return false;
            }
        }
    }
}
