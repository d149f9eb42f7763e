/*
 * Issues a session token for a credential set: Build makes a candidate token, checks the
 * credentials through DLTransaction, and on success returns it with StatusCode "00" and
 * TokenStatus "Active". Credentials with an API_Key go through the ACH check, all others through
 * the user check. WriteLog appends trace lines to a daily file; its two settings are static, read
 * once and shared by every instance.
 */
using System;
using System.Configuration;
using System.IO;
using WCFRetailApi.DAL;
using WCFRetailApi.Interfaces;
using WCFRetailApi.TransactionEntities.Request_Response;

namespace WCFRetailApi.Business
{
    public class TokenBuilder : ITokenBuilder
    {
        /// <summary>
        /// Convert.ToBoolean gives false for a missing setting, so tracing stays off by default; a
        /// value other than true or false throws when the type initializes.
        /// </summary>
        private static bool IsLogEnabled = Convert.ToBoolean(ConfigurationManager.AppSettings["IsTraceEnabled"]);
        private static string LogDirectory = ConfigurationManager.AppSettings["LogDirectory"];
        internal static string key = "YOUR_TOKEN_KEY";

        public TokenResponse Build(Credentials tokenRequest)
        {
            string SessionID = string.Empty;
            TokenResponse tokenResponse = new TokenResponse();
            // The candidate is a new GUID with key appended, passed through
            // EncryptionManager.Encrypt, so each call yields a different token; it is made before
            // validation and handed to whichever check runs.
            string generateToken = Utility.EncryptionManager.Encrypt(Guid.NewGuid().ToString() + key);
            if (tokenRequest.API_Key != null)
            {
                if (DLTransaction.IsACHValid(tokenRequest, generateToken))
                {
                    Credentials req = new Credentials();
                    req = tokenRequest;
                    // req refers to the same object as tokenRequest, so blanking Password keeps it
                    // out of the logged request and also clears it on the caller's object.
                    req.Password = string.Empty;
                    string method = System.Reflection.MethodBase.GetCurrentMethod().Name;
                    WriteLog("start function " + method);
                    WriteLog("Request : " + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(req));
                    tokenResponse.Token = generateToken;
                    tokenResponse.StatusCode = "00";
                    tokenResponse.TokenStatus = "Active";
                    tokenResponse.ErrorMessage = "None";
                    // Only the three status fields are logged here, so the token itself stays out
                    // of the trace file.
                    WriteLog("Response " + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(new { tokenResponse.StatusCode, tokenResponse.TokenStatus, tokenResponse.ErrorMessage }));
                    WriteLog("End function " + method);
                    return tokenResponse;
                } 
                // On failure only ErrorMessage is set; Token, StatusCode and TokenStatus keep
                // whatever TokenResponse starts with, and the whole response is logged.
                tokenResponse.ErrorMessage = "Invalid credential provided! Please provide valid credential.";
                WriteLog("Response " + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(tokenResponse));
                return tokenResponse;
            }
            else
            {
                if (DLTransaction.IsValidUser(tokenRequest, generateToken))
                {
                    Credentials req = new Credentials();
                    req = tokenRequest;
                    req.Password = string.Empty;
                    string method = System.Reflection.MethodBase.GetCurrentMethod().Name;
                    WriteLog("start function " + method);
                    WriteLog("Request : " + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(req));
                    tokenResponse.Token = generateToken;
                    tokenResponse.StatusCode = "00";
                    tokenResponse.TokenStatus = "Active";
                    tokenResponse.ErrorMessage = "None";
                    WriteLog("Response " + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(new { tokenResponse.StatusCode, tokenResponse.TokenStatus, tokenResponse.ErrorMessage }));
                    WriteLog("End function " + method);
                    return tokenResponse;
                }
                tokenResponse.ErrorMessage = "Invalid credential provided! Please provide valid credential.";
                WriteLog("Response " + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(tokenResponse));
               return tokenResponse;
            }
        }

        public static void WriteLog(string message)
        {
            if (IsLogEnabled)
            {
                if (!Directory.Exists(LogDirectory))
                {
                    Directory.CreateDirectory(LogDirectory);
                }
                // Opens in append mode, one file per day named month-day-year with a .log
                // extension; the writer is closed after each message, so every call reopens the
                // file.
                StreamWriter log = new StreamWriter(LogDirectory + "\\" + DateTime.Now.ToString("MM-dd-yyyy") + ".log", true);
                log.WriteLine("[" + DateTime.Now.ToString() + "] \n " + message);
                log.Flush();
                log.Close();
            }
        }
    }
}
