/*
 * Issues access tokens to gift-card callers and checks Base64-encoded API credentials against
 * configured values. Build encrypts a fresh GUID joined with key and asks IsValidUser, from the
 * static DLTransaction import, whether the credentials and that token are accepted. It then
 * returns either the token with success fields or only an error message. WriteLog appends trace
 * lines to a daily file when the configured flag is on, and neither path writes the token into
 * those lines.
 */
using GiftCardTransaction.Interfaces;
using GiftCardTransaction.TransactionEntities.Request_Response;
using GiftCardTransaction.Utility;
using System;
using System.Configuration;
using System.IO;
using System.Reflection;
using System.Web.Script.Serialization;
using static GiftCardTransaction.DAL.DLTransaction;

namespace GiftCardTransaction.Business
{
    public class TokenBuilder : ITokenBuilder
    {
        /// <summary>
        /// A missing IsTraceEnabled setting converts to false, so logging stays off. A value that
        /// is not a boolean string throws when the type is first used.
        /// </summary>
        private static bool IsLogEnabled = Convert.ToBoolean(ConfigurationManager.AppSettings["IsTraceEnabled"]);
        private static string LogDirectory = ConfigurationManager.AppSettings["GiftCardLogDirectory"];


        public GiftCardTokenResponse Build(GiftCardUserCredentials tokenRequest)
        {
            string tokenString;
            GiftCardTokenResponse tokenResponse = new GiftCardTokenResponse();

            // A new GUID on each call means every Build produces a different token, even for the
            // same credentials.
            tokenString = EncryptionManager.Encrypt(Guid.NewGuid().ToString() + key);
            //check user found
            if (IsValidUser(tokenRequest, tokenString))
            {
                // tokenrequest ends up referring to the caller's own object, so clearing Password
                // here also clears it on tokenRequest before it is serialized to the log.
                GiftCardUserCredentials tokenrequest = new GiftCardUserCredentials();
                tokenrequest = tokenRequest;
                tokenrequest.Password = string.Empty;
                string method_Name = MethodBase.GetCurrentMethod().Name;
                WriteLog("start function " + method_Name);               
                WriteLog("Request : " + new JavaScriptSerializer().Serialize(tokenrequest));
                tokenResponse.Token = tokenString;
                tokenResponse.StatusCode = "00";
                tokenResponse.TokenStatus = "Active";
                tokenResponse.ErrorMessage = "None";
                // Copies every field except Token, so the issued token is not written to the log
                // file.
                GiftCardTokenResponse loggedResponse = new GiftCardTokenResponse();
                loggedResponse.StatusCode = tokenResponse.StatusCode;
                loggedResponse.TokenStatus = tokenResponse.TokenStatus;
                loggedResponse.ErrorMessage = tokenResponse.ErrorMessage;
                WriteLog("Response " + new JavaScriptSerializer().Serialize(loggedResponse));
                WriteLog("End function " + method_Name);
                return tokenResponse;

            }
            else
            {
                // On rejection, Token, StatusCode and TokenStatus are left unset.
                tokenResponse.ErrorMessage = "Invalid credential provided! Please provide valid credential.";
                WriteLog("Response " + new JavaScriptSerializer().Serialize(tokenResponse));
                return tokenResponse;
            }

        }
        
        public static void WriteLog(string message)
        {
            if (IsLogEnabled)
            {
                if (!Directory.Exists(LogDirectory))
                    Directory.CreateDirectory(LogDirectory);

                // One file per day, named by month-day-year and opened in append mode, so entries
                // from the same day accumulate in it.
                StreamWriter sw = new StreamWriter(LogDirectory + "\\" + DateTime.Now.ToString("MM-dd-yyyy") + ".log", true);
                sw.WriteLine("[" + DateTime.Now.ToString() + "] \n " + message);
                sw.Flush();
                sw.Close();
            }
        }
        internal static string key = "{TOKEN-KEY-PLACEHOLDER}";

        public Boolean IsValidAPIKey(String headersAPIKey,String headerAPISecret, String configAPIKey, String configAPI_Secret) {
            Boolean isValid = false;
            String APIKey = getDecodedBase64String(headersAPIKey); 
            String Secret_Key = getDecodedBase64String(headerAPISecret);
            // Both decoded header values must match their configured counterparts exactly, using
            // case-sensitive ordinal string equality.
            if (APIKey == configAPIKey && Secret_Key== configAPI_Secret)
            {
                isValid = true;
            }
            return isValid;
        }

        public String getDecodedBase64String(String strEncodedBase64String) {
            // Throws if the input is null or not valid Base64, so IsValidAPIKey raises an
            // exception instead of returning false for such headers.
            byte[] data = Convert.FromBase64String(strEncodedBase64String);
            return System.Text.Encoding.UTF8.GetString(data);
        }
    }
}
