/*
 * Checks a login against the database and returns a formatted LoginResponse string. The password
 * is encrypted, then a stored procedure looks up matching rows, and only the first row is used.
 * That row is tested for being null, then for expiry, then by AuthenticateUser, which sets
 * ResponseCode 0, 2 or 1. A successful login also records a login entry and copies the profile,
 * tax and terminal fields. Any exception is logged and turned into a LoginFailed error response.
 */
using EMVRetail.Entities;
using ParadigmGateway.Entities;
using ParadigmGateway.Utility;

using System;
using System.Linq;
using System.Text;

namespace ParadigmGateway.Business
{
    public partial class LoginNRegistration
    {
        public static string UserAuthenication(LoginRequest objLogin)
        {
            var curMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            var objParam = new StringBuilder();
            objParam.Append("objLogin : ");
            objParam.Append(objLogin);
            objParam.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(curMethodName, objParam.ToString());
            // The stored procedure is matched on the encrypted password, so the plain password
            // never reaches the query.
            var encryptPassword = GetEncryptedPassword(objLogin.PassWord);
            var strResult = string.Empty;
            using (var objEMVRetailDataContext = new EMVRetailParadigmDataContext())
            {
                var objResponse = new LoginResponse();
                try
                {
                    // The result is dynamic, so the column names below are resolved only at run
                    // time; a missing column throws and ends in the catch block.
                    dynamic objLoginData = objEMVRetailDataContext.usp_UserAuthentication(objLogin.UserName, encryptPassword).ToList();
                    // if record exist for the entered username and password
                    if (objLoginData.Count > 0)
                    {
                        // Only the first row counts; any further matching rows are ignored.
                        objLoginData = objLoginData[0];
                        if (object.Equals(objLoginData, null))
                        {
                            // The checks run in order, so an expired user gets code 2 before
                            // AuthenticateUser is called.
                            objResponse.ResponseCode = 0;
                            objResponse.Status = GenericHandler.GetResourceValue("GS_000");
                        }
                        // if user is expired
                        else if (UserExpiryCheck(objLoginData))
                        {
                            objResponse.ResponseCode = 2;
                            objResponse.Status = GenericHandler.GetResourceValue("GS_001");
                        }
                        // if user is authenticated
                        else if (AuthenticateUser(objLoginData, objLogin))
                        {
                            objResponse.ResponseCode = 1;
                            objResponse.Status = GenericHandler.GetResourceValue("GS_002");
                            objResponse.UserId = objLoginData.UserId;
                            objResponse.IsActive = objLoginData.IsActive;
                            objResponse.Name = objLoginData.FirstName + " " + objLoginData.LastName;
                            objResponse.UserName = objLoginData.UserName;
                            objResponse.IsAdmin = objLoginData.IsAdmin;
                            // SaveUserLoginInfo gets the response as it is filled so far; the
                            // fields set below it are not yet present.
                            objResponse.LogId = SaveUserLoginInfo(objResponse);
                            objResponse.EmailId = objLoginData.EmailId;
                            objResponse.IsFirstTimeLogin = objLoginData.IsFirstTimeLogin;
                            objResponse.IsTaxesEnables = objLoginData.IsTaxesEnables;
                            objResponse.StateTax = objLoginData.SaleTax;
                            objResponse.MunicipalTax = objLoginData.MunicipalTaxs;
                            objResponse.IsBelviRiaGo = Convert.ToBoolean(objLoginData.IsBelviriaGo);
                            objResponse.MID = !string.IsNullOrEmpty(objLoginData.CreditMerchantID) ? Convert.ToString(objLoginData.CreditMerchantID) : !string.IsNullOrEmpty(objLoginData.DebitMerchantID) ? Convert.ToString(objLoginData.DebitMerchantID) : string.Empty;
                            objResponse.TID = !string.IsNullOrEmpty(objLoginData.CreditMerchantID) ? Convert.ToString(objLoginData.CreditTerminalID) : !string.IsNullOrEmpty(objLoginData.DebitMerchantID) ? Convert.ToString(objLoginData.DebitTerminalID) : string.Empty;
                        }
                        else
                        {
                            objResponse.ResponseCode = 0;
                            objResponse.Status = GenericHandler.GetResourceValue("GS_003");
                        }

                        // MCC lookup runs for any non-null row, including expired or rejected
                        // users.
                        if (!object.Equals(objLoginData, null))
                        {
                            objResponse.MCC = objLoginData.MerchantCategoryCode;
                            // UserId is set only on the success branch, so other outcomes query
                            // with the default UserId.
                            var objMccInfoResult = objEMVRetailDataContext.MCCInfo.Where(E => E.UserId == objResponse.UserId && E.IsActive == true);
                            // SingleOrDefault throws if more than one active MCCInfo row exists,
                            // which sends the login to the catch block.
                            if (!object.Equals(objMccInfoResult, null)) { if (objMccInfoResult.Count() > 0) { objResponse.MerchantTypeId = objMccInfoResult.SingleOrDefault().MerchantTypeId; } }
                        }
                    }
                    else
                    {
                        objResponse.ResponseCode = 0;
                        objResponse.Status = GenericHandler.GetResourceValue("GS_003");
                    }

                    strResult = FormatResponse(objResponse);
                    // The end trace is written only when no exception occurred.
                    GenericHandler.CreateFunctionEndTrace(curMethodName);
                }
                catch (Exception ex)
                {
                    ErrorLogging.LogError(ex);
                    objResponse.ResponseCode = 0;
                    objResponse.Status = GenericHandler.GetResourceValue("LoginFailed");
                    // Error responses use ErrorFormatResponse instead of FormatResponse.
                    strResult = ErrorFormatResponse(objResponse);
                }

                return strResult;
            }
        }
    }
}
