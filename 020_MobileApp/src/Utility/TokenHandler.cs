/*
 * Issues and checks access tokens that pack a user id, a key, an expiry time, a filter name and a
 * password into one pipe-delimited string passed through EncryptManager. CreateToken builds and
 * encrypts that string. ValidateToken reads it back from the Authorization header of the current
 * web request, decrypts and splits it, rejects it once the expiry has passed, and then looks up
 * the user in the table the filter names. Both methods depend on the same field order, so a change
 * to one must be matched in the other.
 */
using System;
using System.Linq;
using System.ServiceModel.Web;
using MobileApp.DAL;
namespace MobileApp.Utility
{
    public class TokenHandler
    {
        /// <summary>
        /// The dateTime argument becomes the expiry that ValidateToken parses with
        /// Convert.ToDateTime and compares with DateTime.UtcNow, so it must be a string that parse
        /// accepts, given in UTC.
        /// </summary>
        public static string CreateToken(int UserId, string Passowrd, string dateTime, string filter, string key = null)
        {
            // A null, empty or all-whitespace key falls back to a fixed default.
            if (key == null || key.Trim() == "")
            {
                key = "YOUR_TOKEN_KEY";
            }
            else
            {
                // A pipe inside the key would add a field and shift the expiry, filter and
                // password to the wrong positions, so each pipe becomes '?'.
                key = key.Replace('|','?');
            }
            // For user 42, key k, dateTime 2030-01-01, filter User and password p, the plain text
            // is 42|k|2030-01-01|User|p; ValidateToken reads fields 0, 2, 3 and 4 and never field
            // 1.
            string data = UserId + "|" + key + "|" + dateTime + "|" + filter + "|" + Passowrd;
            data = EncryptManager.Encrypt(data);
            return data;
        }

        public static bool ValidateToken()
        {
            try
            {
                // WebOperationContext.Current is only set inside a WCF web operation; called
                // elsewhere it is null, the access throws and the catch returns false.
                IncomingWebRequestContext context = WebOperationContext.Current.IncomingRequest;
                String authHeader = context.Headers["Authorization"];
                authHeader = EncryptManager.Decrypt(authHeader);
                String[] decodedString = authHeader.Split('|');
                int Userid = int.Parse(decodedString[0]);
                // Tokens from CreateToken always have at least five fields and take this branch,
                // where the stored password is also compared; a four-field token goes to the else
                // branch, which only checks expiry and that the user row exists.
                if (decodedString.Length > 4)
                {
                    string Pwd = decodedString[4];//Function which checks if the token has expired or not 
                    // The token is valid while the current UTC time is earlier than field 2: a
                    // token ending at 2030-01-01 passes until that instant and fails from then on.
                    if (DateTime.UtcNow < Convert.ToDateTime(decodedString[2]))
                    {
                        string filter = decodedString[3];
                        // The filter picks the table: MobileUserDetails is matched on SubUserId,
                        // while User and UserDetails both look up User by UserId. Any other filter
                        // leaves the switch and falls to the final return false.
                        switch (filter)
                        {
                            case "MobileUserDetails":
                                using (MobileApp_Entities context1 = new MobileApp_Entities())
                                {
                                    MobileUserDetails objMobileUserDetails = context1.MobileUserDetails.Where(x => x.SubUserId == Userid).FirstOrDefault();
                                    if (objMobileUserDetails.Password == Pwd)
                                    {
                                        if (objMobileUserDetails != null)
                                        {
                                            return true;
                                        }
                                        else
                                        {
                                            return false;
                                        }
                                    }
                                    else
                                    {
                                        return false;
                                    }
                                }
                            case "User":
                                using (MobileApp_Entities context1 = new MobileApp_Entities())
                                {
                                    User objUser = context1.User.Where(x => x.UserId == Userid).FirstOrDefault();
                                    if (objUser.Password == Pwd)
                                    {
                                        if (objUser != null)
                                        {
                                            return true;
                                        }
                                        else
                                        {
                                            return false;
                                        }
                                    }
                                    else
                                    {
                                        return false;
                                    }
                                }
                            case "UserDetails":
                                using (MobileApp_Entities context1 = new MobileApp_Entities())
                                {
                                    User objUser = context1.User.Where(x => x.UserId == Userid).FirstOrDefault();
                                    if (objUser.Password == Pwd)
                                    {
                                        if (objUser != null)
                                        {
                                            return true;
                                        }
                                        else
                                        {
                                            return false;
                                        }
                                    }
                                    else
                                    {
                                        return false;
                                    }
                                }
                        }
                    }
                }
                else 
                {
                    //Function which checks if the token has expired or not 
                    if (DateTime.UtcNow < Convert.ToDateTime(decodedString[2]))
                    {
                        string filter = decodedString[3];
                        switch (filter)
                        {
                            case "MobileUserDetails":
                                using (MobileApp_Entities context1 = new MobileApp_Entities())
                                {
                                    MobileUserDetails objMobileUserDetails = context1.MobileUserDetails.Where(x => x.SubUserId == Userid).FirstOrDefault();
                                    if (objMobileUserDetails != null)
                                    {
                                        return true;
                                    }
                                    else
                                    {
                                        return false;
                                    }
                                }
                            case "User":
                                using (MobileApp_Entities context1 = new MobileApp_Entities())
                                {
                                    User objUser = context1.User.Where(x => x.UserId == Userid).FirstOrDefault();
                                    if (objUser != null)
                                    {
                                        return true;
                                    }
                                    else
                                    {
                                        return false;
                                    }
                                }
                            case "UserDetails":
                                using (MobileApp_Entities context1 = new MobileApp_Entities())
                                {
                                    User objUser = context1.User.Where(x => x.UserId == Userid).FirstOrDefault();
                                    if (objUser != null)
                                    {
                                        return true;
                                    }
                                    else
                                    {
                                        return false;
                                    }
                                }
                        }
                    }
                }
                // Reached when the token has expired or its filter matches no case.
                return false;
            }
            catch
            {
                // Any exception lands here and becomes false, such as a user id or date that will
                // not parse, or fewer than four fields, which makes an index read throw.
                return false;
            }
        }
    }
}
