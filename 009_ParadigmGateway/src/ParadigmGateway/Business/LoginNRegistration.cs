/*
 * Handles user login and password reset against the CAPKeyParadigm database context. A login looks
 * up one active user by name, checks the password's age against the ExpiryDay setting, then
 * compares the encrypted password. On success it records a login row, and it returns a delimited
 * tag string; a failure returns the same format through ErrorFormatResponse. Password reset either
 * matches the encrypted old password or, when none is given, matches by user name alone, and
 * returns the result as XML. Each method starts a trace through GenericHandler, and each catch
 * writes the shared GenericHandler.TraceLog to the error log, then clears it.
 */
using CAPKeyDownload.Entities;
using ParadigmGateway.Entities;
using ParadigmGateway.Utility;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using System.Xml.Serialization;
using System.Linq;
using System.Data.Entity;
using System.Security.Cryptography;
using System.Text;
using System.Reflection;

namespace ParadigmGateway.Business
{
    public partial class LoginNRegistration
    {
        /// <summary>
        /// Returns a delimited response string. ResponseCode 1 means success and 2 means the
        /// password is older than ExpiryDay allows. ResponseCode 0 means the user was not found,
        /// the password did not match, or an exception occurred. The expiry check runs before the
        /// password check, so an expired account reports code 2 whatever password was sent.
        /// </summary>
        public static string UserAuthenication(LoginRequest objLogin)
        {
            // Records the method name and the request in the shared trace log, so a later failure
            // can dump the whole call sequence.
            string FunctionName = MethodBase.GetCurrentMethod().Name;
            StringBuilder functionParameter = new StringBuilder();
            functionParameter.Append("objLogin : ");
            functionParameter.Append(objLogin);
            functionParameter.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(FunctionName, functionParameter.ToString());

            string response = string.Empty;
            using (var context = new CAPKeyParadigmDataContext())
            {
                LoginResponse objResponse = new LoginResponse();
                try
                {
                    // Only active users match, and SingleOrDefault throws if two active rows share
                    // the name, which lands in the catch as "Login Failed." The anonymous
                    // projection is handed to the helpers as dynamic, so they depend on these
                    // property names at run time.
                    var userExist = context.User.Where(x => x.UserName == objLogin.UserName && x.IsActive).Select(x => new { x.UserId, x.IsActive, x.Password, x.UserName, x.IsAdmin, x.MerchantCategoryCode, x.CreatedOn, x.PasswordResetOn, x.EmailId, x.FirstName, x.LastName, x.IsFirstTimeLogin, x.IsTaxesEnables, x.SaleTax, x.MunicipalTaxs, x.CreditMerchantID, x.CreditTerminalID, x.DebitMerchantID, x.DebitTerminalID }).SingleOrDefault();
                    if (userExist == null)
                    {
                        objResponse.ResponseCode = 0;
                        objResponse.Status = GenericHandler.GetResourceValue("GS_000");
                    }
                    else if (UserExpiryCheck(userExist))
                    {
                        objResponse.ResponseCode = 2;
                        objResponse.Status = GenericHandler.GetResourceValue("GS_001");
                    }
                    else if (AuthenticateUser(userExist, objLogin))
                    {
                        objResponse.ResponseCode = 1;
                        objResponse.Status = GenericHandler.GetResourceValue("GS_002");
                        objResponse.UserId = userExist.UserId;
                        objResponse.IsActive = userExist.IsActive;
                        objResponse.UserName = (userExist.FirstName + " " + userExist.LastName);
                        objResponse.IsAdmin = userExist.IsAdmin;
                        // The login row is written before EmailId and the tax fields are set, so
                        // it gets only the UserId and the full name built above. An exception
                        // while saving it aborts the whole login into the catch below.
                        objResponse.LogId = SaveUserLoginInfo(objResponse);
                        objResponse.EmailId = userExist.EmailId;
                        objResponse.IsFirstTimeLogin = userExist.IsFirstTimeLogin;
                        objResponse.IsTaxesEnables = userExist.IsTaxesEnables;
                        objResponse.StateTax = userExist.SaleTax;
                        objResponse.MunicipalTax = userExist.MunicipalTaxs;
                        // Credit details win when CreditMerchantID is non-null and non-empty;
                        // otherwise debit is used; otherwise both are empty strings. For example,
                        // CreditMerchantID "" with DebitMerchantID "D1" gives MID "D1".
                        objResponse.MID = (userExist.CreditMerchantID != null && userExist.CreditMerchantID != string.Empty) ? Convert.ToString(userExist.CreditMerchantID) : ((userExist.DebitMerchantID != null && userExist.DebitMerchantID != string.Empty) ? Convert.ToString(userExist.DebitMerchantID) : string.Empty);
                        // The terminal ID is chosen by testing the merchant IDs, not the terminal
                        // IDs, so MID and TID always come from the same credit or debit pair.
                        objResponse.TID = (userExist.CreditMerchantID != null && userExist.CreditMerchantID != string.Empty) ? Convert.ToString(userExist.CreditTerminalID) : ((userExist.DebitMerchantID != null && userExist.DebitMerchantID != string.Empty) ? Convert.ToString(userExist.DebitTerminalID) : string.Empty);
                    }
                    else
                    {
                        objResponse.ResponseCode = 0;
                        objResponse.Status = GenericHandler.GetResourceValue("GS_003");
                    }
                    // MCC fields are filled for any found user, including expired and
                    // wrong-password results. The MCCInfo lookup keys on objResponse.UserId, which
                    // only the success branch assigns.
                    if (!object.Equals(userExist, null))
                    {
                        objResponse.MCC = userExist.MerchantCategoryCode;
                        // SingleOrDefault throws if the user has more than one active MCCInfo row,
                        // which turns the login into the error reply.
                        var userMCC = context.MCCInfo.Where(E => E.UserId == objResponse.UserId && E.IsActive == true).SingleOrDefault();
                        if (!object.Equals(userMCC, null))
                        {
                            objResponse.MerchantTypeId = userMCC.MerchantTypeId;
                        }
                    }
                    response = FormatResponse(objResponse);
                    GenericHandler.CreateFunctionEndTrace(FunctionName);
                }
                catch (Exception ex)
                {
                    // The accumulated trace is dumped and cleared, so the next request starts with
                    // an empty log. The error reply carries code 0 and a fixed status, plus any
                    // fields filled before the failure.
                    ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                    GenericHandler.TraceLog.Clear();
                    ErrorLogging.LogError(ex);
                    ErrorLogging.LogError(ex.InnerException);
                    objResponse.ResponseCode = 0;
                    objResponse.Status = "Login Failed.";
                    response = ErrorFormatResponse(objResponse);
                }
                return response;
            }
        }
        /// <summary>
        /// Returns true when the password must be changed. A missing or empty ExpiryDay means 0
        /// days, so any reset at least one full day old counts as expired. With ExpiryDay 30, a
        /// reset 31 days ago gives Days 31 &gt; 30 and is expired, while 30 days and some hours
        /// gives 30 and is not.
        /// </summary>
        private static bool UserExpiryCheck(dynamic user)
        {
            string FunctionName = MethodBase.GetCurrentMethod().Name;
            StringBuilder functionParameter = new StringBuilder();
            functionParameter.Append("user : ");
            functionParameter.Append(user);
            functionParameter.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(FunctionName, functionParameter.ToString());
            bool retValue = false;
            try
            {
                string expiryDays = Convert.ToString(ConfigurationManager.AppSettings["ExpiryDay"]);
                int expday = 0;
                if (!string.IsNullOrEmpty(expiryDays))
                {
                    expday = Convert.ToInt32(expiryDays);
                }

                if (string.IsNullOrEmpty(Convert.ToString(user.PasswordResetOn)))
                {
                    retValue = true;
                }
                // TimeSpan.Days counts whole days only, so partial days are dropped before the
                // comparison.
                if (((TimeSpan)DateTime.Now.Subtract(user.PasswordResetOn)).Days > expday)
                {
                    retValue = true;
                }
                GenericHandler.CreateFunctionEndTrace(FunctionName);

            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
                ErrorLogging.LogError(ex.InnerException);
                // Rethrows after logging, so UserAuthenication's catch turns the failure into a
                // code 0 reply.
                throw;
            }
            return retValue;
        }
        /// <summary>
        /// Trims the supplied password, passes it through GetEncryptedPassword, and compares the
        /// result with the stored value by exact, case-sensitive string equality. The initial true
        /// is overwritten whenever no exception occurs, so a leading or trailing space typed by the
        /// user is ignored.
        /// </summary>
        public static bool AuthenticateUser(dynamic user, LoginRequest objLogin)
        {
            string FunctionName = MethodBase.GetCurrentMethod().Name;
            StringBuilder functionParameter = new StringBuilder();
            functionParameter.Append("objLogin : ");
            functionParameter.Append(objLogin);
            functionParameter.Append(Environment.NewLine);
            functionParameter.Append("user : ");
            functionParameter.Append(user);
            functionParameter.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(FunctionName, functionParameter.ToString());
            bool retValue = true;
            try
            {
                string password = Convert.ToString(objLogin.PassWord).Trim();
                retValue = user != null && user.Password.Equals(GetEncryptedPassword(password));
                GenericHandler.CreateFunctionEndTrace(FunctionName);

            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
                ErrorLogging.LogError(ex.InnerException);
                throw;
            }
            return retValue;
        }

        /// <summary>
        /// Returns true when at least one user, active or not, already has the name. Any exception
        /// is logged and returns false.
        /// </summary>
        private bool CheckUserNameAvailability(RegistrationRequest objRegister)
        {
            string FunctionName = MethodBase.GetCurrentMethod().Name;
            StringBuilder functionParameter = new StringBuilder();
            functionParameter.Append("objRegister : ");
            functionParameter.Append(objRegister);
            functionParameter.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(FunctionName, functionParameter.ToString());
            try
            {
                int exist = 0;
                using (var context = new CAPKeyParadigmDataContext())
                {
                    exist = context.User.Where(x => x.UserName == objRegister.UserName).Count();
                }
                GenericHandler.CreateFunctionEndTrace(FunctionName);
                if (exist > 0)
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
                ErrorLogging.LogError(ex.InnerException);
                return false;
            }
        }


        /// <summary>
        /// Builds ten tag and value pairs, each followed by the splitand separator except the last.
        /// Fields never set before the failure appear with their default values.
        /// </summary>
        private static string ErrorFormatResponse(LoginResponse response)
        {
            string FunctionName = MethodBase.GetCurrentMethod().Name;
            StringBuilder functionParameter = new StringBuilder();
            functionParameter.Append("response : ");
            functionParameter.Append(response);
            functionParameter.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(FunctionName, functionParameter.ToString());
            StringBuilder objStBuiler = new StringBuilder();
            objStBuiler.Append(ParadigmStaticValue.ResponseTag1 + response.ResponseCode.ToString() + ParadigmStaticValue.splitand.ToString());
            objStBuiler.Append(ParadigmStaticValue.ResponseTag2 + response.Status + ParadigmStaticValue.splitand.ToString());
            objStBuiler.Append(ParadigmStaticValue.ResponseTag3 + response.UserId.ToString() + ParadigmStaticValue.splitand.ToString());
            objStBuiler.Append(ParadigmStaticValue.ResponseTag4 + response.IsActive.ToString() + ParadigmStaticValue.splitand.ToString());
            objStBuiler.Append(ParadigmStaticValue.ResponseTag5 + response.IsAdmin.ToString() + ParadigmStaticValue.splitand.ToString());
            objStBuiler.Append(ParadigmStaticValue.ResponseTag6 + response.MCC + ParadigmStaticValue.splitand.ToString());
            // LogId stays at its default here unless SaveUserLoginInfo ran before the exception.
            objStBuiler.Append(ParadigmStaticValue.ResponseTag7 + response.LogId.ToString() + ParadigmStaticValue.splitand.ToString());
            objStBuiler.Append(ParadigmStaticValue.ResponseTag8 + response.EmailId + ParadigmStaticValue.splitand.ToString());
            objStBuiler.Append(ParadigmStaticValue.ResponseTag9 + response.UserName + ParadigmStaticValue.splitand.ToString());
            objStBuiler.Append(ParadigmStaticValue.ResponseTag10 + response.IsFirstTimeLogin.ToString());
            GenericHandler.CreateFunctionEndTrace(FunctionName);
            return objStBuiler.ToString();
        }

        /// <summary>
        /// Inserts one UserLogInfo row stamped with local time and returns its ID, which is read
        /// back from the entity after SaveChanges. It uses its own context, separate from the
        /// caller's.
        /// </summary>
        private static int SaveUserLoginInfo(LoginResponse objResponse)
        {
            string FunctionName = MethodBase.GetCurrentMethod().Name;
            StringBuilder functionParameter = new StringBuilder();
            functionParameter.Append("objResponse : ");
            functionParameter.Append(objResponse);
            functionParameter.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(FunctionName, functionParameter.ToString());
            int key = 0;
            using (var context = new CAPKeyParadigmDataContext())
            {
                try
                {
                    DateTime currentDateTime = DateTime.Now;
                    UserLogInfo userLogInfo = new UserLogInfo();
                    userLogInfo.UserId = objResponse.UserId;
                    userLogInfo.UserName = objResponse.UserName;
                    userLogInfo.LoginTime = currentDateTime;
                    context.UserLogInfo.Add(userLogInfo);
                    context.SaveChanges();
                    key = userLogInfo.ID;
                    GenericHandler.CreateFunctionEndTrace(FunctionName);
                }
                catch (Exception ex)
                {
                    ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                    GenericHandler.TraceLog.Clear();
                    ErrorLogging.LogError(ex);
                    ErrorLogging.LogError(ex.InnerException);
                    // Rethrows so the caller's catch converts the failure into a failed login
                    // instead of returning a zero LogId.
                    throw;
                }
                return key;
            }
        }

        /// <summary>
        /// With no OldPassword, the user is matched by name alone and IsFirstTimeLogin is set to
        /// true. With one, the name and the encrypted old password must both match, and the flag is
        /// cleared. Returns an XML-serialized ResetPasswordResponse whose two flags are both true
        /// on success and both false when no user matched.
        /// </summary>
        public string ResetPassword(ResetPassword objReset)
        {
            string FunctionName = MethodBase.GetCurrentMethod().Name;
            StringBuilder functionParameter = new StringBuilder();
            functionParameter.Append("UserName : ");
            // Passwords are masked in the trace, and only the user name is logged in clear.
            functionParameter.Append(objReset.UserName);
            functionParameter.Append(Environment.NewLine);
            functionParameter.Append("NewPassword:");
            functionParameter.Append("********");
            functionParameter.Append(Environment.NewLine);
            functionParameter.Append("oldPAssword:");
            functionParameter.Append("********");
            functionParameter.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(FunctionName, functionParameter.ToString());
            User userInfo = new User();
            ResetPasswordResponse objResponse = new ResetPasswordResponse();
            string oldPassword = string.IsNullOrEmpty(objReset.OldPassword) ? string.Empty : GetEncryptedPassword(objReset.OldPassword);
            // An empty or null NewPassword is stored as an empty string instead of being
            // encrypted.
            string newPassword = string.IsNullOrEmpty(objReset.NewPassword) ? string.Empty : GetEncryptedPassword(objReset.NewPassword);
            using (var context = new CAPKeyParadigmDataContext())
            {
                try
                {
                    if (string.IsNullOrEmpty(oldPassword))
                    {
                        // SingleOrDefault throws when more than one row has this name, which sends
                        // control to the catch.
                        userInfo = context.User.Where(x => x.UserName == objReset.UserName).SingleOrDefault();
                    }
                    else
                    {
                        userInfo = context.User.Where(x => x.UserName == objReset.UserName && x.Password == oldPassword).SingleOrDefault();
                    }
                    if (userInfo != null)
                    {
                        userInfo.Password = newPassword;
                        // Stamping PasswordResetOn restarts the ExpiryDay window that
                        // UserExpiryCheck measures at the next login.
                        userInfo.PasswordResetOn = DateTime.Now;
                        if (string.IsNullOrEmpty(oldPassword))
                        {
                            userInfo.IsFirstTimeLogin = true;
                        }
                        else
                        {
                            userInfo.IsFirstTimeLogin = false;
                        }
                        context.SaveChanges();
                        objResponse.IsValidOldPassWord = true;
                        objResponse.IsPassWordReset = true;
                    }
                    else
                    {
                        objResponse.IsValidOldPassWord = false;
                        objResponse.IsPassWordReset = false;
                    }
                }
                catch (Exception ex)
                {
                    objResponse.IsValidOldPassWord = false;
                    objResponse.IsPassWordReset = false;
                    // Only the message is carried into the new exception. The end trace and the
                    // XML reply are skipped, so callers get an exception instead of a false
                    // response.
                    throw new Exception(ex.Message);
                }
            }
            GenericHandler.CreateFunctionEndTrace(FunctionName);
            return GenericHandler.SerializeToXml<ResetPasswordResponse>(objResponse);
        }

    }


}
