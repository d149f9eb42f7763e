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
    public class LoginNRegistration
    {
        public static string UserAuthenication(LoginRequest objLogin)
        {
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
                        objResponse.LogId = SaveUserLoginInfo(objResponse);
                        objResponse.EmailId = userExist.EmailId;
                        objResponse.IsFirstTimeLogin = userExist.IsFirstTimeLogin;
                        objResponse.IsTaxesEnables = userExist.IsTaxesEnables;
                        objResponse.StateTax = userExist.SaleTax;
                        objResponse.MunicipalTax = userExist.MunicipalTaxs;
                        objResponse.MID = (userExist.CreditMerchantID != null && userExist.CreditMerchantID != string.Empty) ? Convert.ToString(userExist.CreditMerchantID) : ((userExist.DebitMerchantID != null && userExist.DebitMerchantID != string.Empty) ? Convert.ToString(userExist.DebitMerchantID) : string.Empty);
                        objResponse.TID = (userExist.CreditMerchantID != null && userExist.CreditMerchantID != string.Empty) ? Convert.ToString(userExist.CreditTerminalID) : ((userExist.DebitMerchantID != null && userExist.DebitMerchantID != string.Empty) ? Convert.ToString(userExist.DebitTerminalID) : string.Empty);
                    }
                    else
                    {
                        objResponse.ResponseCode = 0;
                        objResponse.Status = GenericHandler.GetResourceValue("GS_003");
                    }
                    if (!object.Equals(userExist, null))
                    {
                        objResponse.MCC = userExist.MerchantCategoryCode;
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
                throw;
            }
            return retValue;
        }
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

        private static string FormatResponse(LoginResponse response)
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
            objStBuiler.Append(ParadigmStaticValue.ResponseTag7 + response.LogId.ToString() + ParadigmStaticValue.splitand.ToString());
            objStBuiler.Append(ParadigmStaticValue.ResponseTag8 + response.EmailId + ParadigmStaticValue.splitand.ToString());
            objStBuiler.Append(ParadigmStaticValue.ResponseTag9 + response.UserName + ParadigmStaticValue.splitand.ToString());
            objStBuiler.Append(ParadigmStaticValue.ResponseTag10 + response.IsFirstTimeLogin.ToString() + ParadigmStaticValue.splitand.ToString());
            objStBuiler.Append(ParadigmStaticValue.ResponseTag11 + response.IsTaxesEnables.ToString() + ParadigmStaticValue.splitand.ToString());
            objStBuiler.Append(ParadigmStaticValue.ResponseTag12 + response.StateTax.ToString() + ParadigmStaticValue.splitand.ToString());
            objStBuiler.Append(ParadigmStaticValue.ResponseTag13 + response.MunicipalTax.ToString() + ParadigmStaticValue.splitand.ToString());
            objStBuiler.Append(ParadigmStaticValue.ResponseTag14 + response.MerchantTypeId.ToString() + ParadigmStaticValue.splitand.ToString());
            objStBuiler.Append(ParadigmStaticValue.ResponseTag15 + response.MID + ParadigmStaticValue.splitand.ToString());
            objStBuiler.Append(ParadigmStaticValue.ResponseTag16 + response.TID);
            GenericHandler.CreateFunctionEndTrace(FunctionName);
            return objStBuiler.ToString();
        }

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
            objStBuiler.Append(ParadigmStaticValue.ResponseTag7 + response.LogId.ToString() + ParadigmStaticValue.splitand.ToString());
            objStBuiler.Append(ParadigmStaticValue.ResponseTag8 + response.EmailId + ParadigmStaticValue.splitand.ToString());
            objStBuiler.Append(ParadigmStaticValue.ResponseTag9 + response.UserName + ParadigmStaticValue.splitand.ToString());
            objStBuiler.Append(ParadigmStaticValue.ResponseTag10 + response.IsFirstTimeLogin.ToString());
            GenericHandler.CreateFunctionEndTrace(FunctionName);
            return objStBuiler.ToString();
        }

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
                    throw;
                }
                return key;
            }
        }
        public static string SaveUserLogoutInfo(LogoutRequest objLogoutRequest)
        {
            string FunctionName = MethodBase.GetCurrentMethod().Name;
            StringBuilder functionParameter = new StringBuilder();
            functionParameter.Append("LogID : ");
            functionParameter.Append(objLogoutRequest.LogId);
            functionParameter.Append(Environment.NewLine);
            functionParameter.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(FunctionName, functionParameter.ToString());
            string outTime = string.Empty;
            using (var context = new CAPKeyParadigmDataContext())
            {
                UserLogInfo userLogInfo = new UserLogInfo();
                userLogInfo = context.UserLogInfo.Where(x => x.ID == objLogoutRequest.LogId).FirstOrDefault();
                userLogInfo.LogoutTime = DateTime.Now;
                context.SaveChanges();
                outTime = Convert.ToString(userLogInfo.ID);
            }
            GenericHandler.CreateFunctionEndTrace(FunctionName);
            return outTime;
        }
        public string UserRegistration(RegistrationRequest objRegister)
        {
            string FunctionName = MethodBase.GetCurrentMethod().Name;
            StringBuilder functionParameter = new StringBuilder();
            functionParameter.Append("objRegister : ");
            functionParameter.Append(objRegister);
            functionParameter.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(FunctionName, functionParameter.ToString());
            int UserID = 0;
            RegistrationResponse objResponse = new RegistrationResponse();
            string XmlResponse = string.Empty;
            if (CheckUserNameAvailability(objRegister))
            {
                objResponse.UserId = UserID;
                objResponse.Status = "Failed, UserName already exist.";
                objResponse.debitMID = "Success";
                objResponse.creditMid = "Success";
                XmlResponse = GenericHandler.SerializeToXml<RegistrationResponse>(objResponse);
                GenericHandler.CreateFunctionEndTrace(FunctionName);
                return XmlResponse;
            }
            using (var context = new CAPKeyParadigmDataContext())
            {
                try
                {
                    string CreditFirstdataId = objRegister.CreditMerchantId + objRegister.CreditTerminalId;
                    string DebitFirstdataId = objRegister.DebitMerchantId + objRegister.DebitTerminalId;
                    int ExistedCreditMid = context.FirstDataDatawire.Where(x => x.FirstDataId.Equals(CreditFirstdataId)).Count();
                    int ExistedDebitMid = context.FirstDataDatawire.Where(x => x.FirstDataId.Equals(DebitFirstdataId)).Count();
                    if (ExistedCreditMid <= 0 && ExistedDebitMid <= 0)
                    {
                        string datawirIDcredit = string.Empty;
                        string datawirIDdebit = string.Empty;
                        DatawireHandler objDatawireHandler = new DatawireHandler();
                        if (!string.IsNullOrEmpty(CreditFirstdataId))
                        {
                            if (!objDatawireHandler.RegisterWithDataWire(CreditFirstdataId, out datawirIDcredit))
                            {
                                objResponse.creditMid = "Failed";
                            }
                            else
                            {
                                objResponse.creditMid = "Success";
                            }
                        }

                        if (!string.IsNullOrEmpty(DebitFirstdataId))
                        {
                            if (objRegister.UseSameMIDTID)
                            {
                                objResponse.debitMID = objResponse.creditMid;
                                datawirIDdebit = datawirIDcredit;
                            }
                            else
                            {
                                if (!objDatawireHandler.RegisterWithDataWire(DebitFirstdataId, out datawirIDdebit))
                                {
                                    objResponse.debitMID = "Failed";
                                }
                                else
                                {
                                    objResponse.debitMID = "Success";
                                }
                            }

                        }
                        if (!string.IsNullOrEmpty(datawirIDcredit) || !string.IsNullOrEmpty(datawirIDdebit))
                        {
                            User user = new User();

                            user.UserName = objRegister.UserName;
                            user.Password = GetEncryptedPassword(objRegister.Password);
                            user.FirstName = objRegister.FirstName;
                            user.MiddleName = objRegister.MiddleName;
                            user.LastName = objRegister.LastName;
                            user.Address = objRegister.Address;
                            user.EmailId = objRegister.EmailId;
                            user.CreatedOn = DateTime.Now;
                            user.CreatedBy = objRegister.CreatedBy;
                            user.CreditMerchantID = objRegister.CreditMerchantId;
                            user.CreditTerminalID = objRegister.CreditTerminalId;
                            user.DebitMerchantID = objRegister.DebitMerchantId;
                            user.DebitTerminalID = objRegister.DebitTerminalId;
                            user.IsActive = objRegister.IsActive;
                            user.MerchantCategoryCode = objRegister.MerchantCategoryCode;
                            user.MerchantZipCode = objRegister.MerchantZipCode;
                            user.CountryCode = objRegister.CountryCode;
                            user.CurrencyCode = objRegister.CurrencyCode;
                            user.CustomerNumber = objRegister.CustomerNumber;
                            user.EcomUrl = objRegister.EcomUrl;
                            user.LaneNumber = objRegister.LaneNumber;
                            user.IsTaxesEnables = objRegister.IsTaxesEnable;
                            user.SaleTax = objRegister.SaleTax;
                            user.MunicipalTaxs = objRegister.MunicipalTax;
                            user.SellerID = objRegister.SellerID;
                            user.PasswordResetOn = DateTime.Now;
                            user.IsFirstTimeLogin = true;
                            user.IsTaxAutoCalculate = objRegister.IsTaxAutoCalculate;
                            user.IsServiceTax = objRegister.IsServiceTax;
                            user.ServiceTax = objRegister.ServiceTax;
                            user.IsPartialAuth = objRegister.IspartialAuth;
                            context.User.Add(user);
                            context.SaveChanges();
                            UserID = context.User.Where(a => a.UserName == objRegister.UserName && a.FirstName == objRegister.FirstName).Select(u => u.UserId).FirstOrDefault();
                            MCCInfo mccinfo = new MCCInfo();
                            mccinfo.UserId = UserID;
                            mccinfo.MerchantTypeId = objRegister.MerchantTypeId;
                            mccinfo.MerchantCategoryCode = objRegister.MerchantCategoryCode;
                            mccinfo.ModifiedOn = DateTime.Now;
                            mccinfo.IsActive = true;

                            context.MCCInfo.Add(mccinfo);
                            context.SaveChanges();

                            TelnoTorInfo objTelnoTor = new TelnoTorInfo();
                            objTelnoTor.ControlNumber = objRegister.ControlNumber;
                            objTelnoTor.InstitutionNumber = objRegister.InstitutionNumber;
                            objTelnoTor.MerchantCity = objRegister.MerchantCity;
                            objTelnoTor.MerchantName = objRegister.MerchantName;
                            objTelnoTor.MerchantNumber = objRegister.MerchantNumber;
                            objTelnoTor.MerchantTaxID = objRegister.MerchantTaxID;
                            objTelnoTor.MerchantZip = objRegister.MerchantZip;
                            objTelnoTor.UserID = UserID;
                            objTelnoTor.MerchantState = objRegister.MerchantState;
                            objTelnoTor.CreatedOn = DateTime.Now;
                            objTelnoTor.CreatedBy = Convert.ToInt32(objRegister.CreatedBy);


                            context.TelnoTorInfo.Add(objTelnoTor);
                            context.SaveChanges();
                            if (!string.IsNullOrEmpty(CreditFirstdataId))
                            {
                                UserFirstdata objUsr = new UserFirstdata();
                                objUsr.UserID = UserID;
                                objUsr.MerchantID = objRegister.CreditMerchantId;
                                objUsr.TerminalID = objRegister.CreditTerminalId;
                                objUsr.FirstDataId = CreditFirstdataId;

                                objUsr.CreatedOn = DateTime.Now;
                                objUsr.CreatedBy = objRegister.CreatedBy;
                                context.UserFirstdata.Add(objUsr);
                            }
                            if (!string.IsNullOrEmpty(DebitFirstdataId) && !objRegister.UseSameMIDTID)
                            {
                                UserFirstdata objUsr = new UserFirstdata();
                                objUsr.UserID = UserID;
                                objUsr.MerchantID = objRegister.DebitMerchantId;
                                objUsr.TerminalID = objRegister.DebitTerminalId;
                                objUsr.FirstDataId = DebitFirstdataId;

                                objUsr.CreatedOn = DateTime.Now;
                                objUsr.CreatedBy = objRegister.CreatedBy;
                                context.UserFirstdata.Add(objUsr);

                            }

                            if (!string.IsNullOrEmpty(datawirIDcredit))
                            {
                                FirstDataDatawire objUser = new FirstDataDatawire();
                                objUser.FirstDataId = CreditFirstdataId;
                                objUser.DatawireId = datawirIDcredit;
                                objUser.CreatedOn = DateTime.Now;
                                objUser.CreatedBy = objRegister.CreatedBy;
                                context.FirstDataDatawire.Add(objUser);
                            }
                            if (!string.IsNullOrEmpty(datawirIDdebit) && !objRegister.UseSameMIDTID)
                            {
                                FirstDataDatawire objUser = new FirstDataDatawire();
                                objUser.FirstDataId = DebitFirstdataId;
                                objUser.DatawireId = datawirIDdebit;
                                objUser.CreatedOn = DateTime.Now;
                                objUser.CreatedBy = objRegister.CreatedBy;
                                context.FirstDataDatawire.Add(objUser);
                            }
                            context.SaveChanges();
                            objResponse.UserId = UserID;
                            objResponse.Status = "Successfull";
                        }
                        else
                        {
                            objResponse.Status = "Failed";
                        }
                    }
                    if (ExistedCreditMid > 0)
                    {
                        objResponse.creditMid = "Failed";
                        objResponse.debitMID = "Failed";
                        objResponse.Status = "Credit Merchant ID and Terminal ID is already Exist";
                    }
                    if (ExistedDebitMid > 0)
                    {
                        objResponse.debitMID = "Failed";
                        objResponse.creditMid = "Success";
                        objResponse.Status = "Dedit Merchant ID and Terminal ID is already Exist";
                    }
                    GenericHandler.CreateFunctionEndTrace(FunctionName);
                }
                catch (Exception ex)
                {
                    ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                    GenericHandler.TraceLog.Clear();
                    ErrorLogging.LogError(ex);
                    ErrorLogging.LogError(ex.InnerException);
                    objResponse.Status = "Failed, Error in Registration.";
                    objResponse.debitMID = "Success";
                    objResponse.creditMid = "Success";
                }
                finally
                {
                    XmlResponse = GenericHandler.SerializeToXml<RegistrationResponse>(objResponse);
                }
                return XmlResponse;
            }
        }

        public string ResetPassword(ResetPassword objReset)
        {
            string FunctionName = MethodBase.GetCurrentMethod().Name;
            StringBuilder functionParameter = new StringBuilder();
            functionParameter.Append("UserName : ");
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
            string newPassword = string.IsNullOrEmpty(objReset.NewPassword) ? string.Empty : GetEncryptedPassword(objReset.NewPassword);
            using (var context = new CAPKeyParadigmDataContext())
            {
                try
                {
                    if (string.IsNullOrEmpty(oldPassword))
                    {
                        userInfo = context.User.Where(x => x.UserName == objReset.UserName).SingleOrDefault();
                    }
                    else
                    {
                        userInfo = context.User.Where(x => x.UserName == objReset.UserName && x.Password == oldPassword).SingleOrDefault();
                    }
                    if (userInfo != null)
                    {
                        userInfo.Password = newPassword;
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
                    throw new Exception(ex.Message);
                }
            }
            GenericHandler.CreateFunctionEndTrace(FunctionName);
            return GenericHandler.SerializeToXml<ResetPasswordResponse>(objResponse);
        }

        public string UpdateMerchantInformation(MerchantInfromation objMerchant)
        {
            RegistrationResponse objResponse = new RegistrationResponse();
            try
            {

                using (var context = new CAPKeyParadigmDataContext())
                {
                    if (objMerchant.Action.Equals(Constants.MercchantUpdate.Update.ToString().ToLower()))
                    {
                        string CreditFirstdataId = objMerchant.CMerchantId + objMerchant.CTerminalId;
                        string DebitFirstdataId = objMerchant.DMerchantId + objMerchant.DTerminalId;
                        int ExistedCreditMid = context.FirstDataDatawire.Where(x => x.FirstDataId.Equals(CreditFirstdataId)).Count();
                        int ExistedDebitMid = context.FirstDataDatawire.Where(x => x.FirstDataId.Equals(DebitFirstdataId)).Count();
                        string datawirIDcredit = string.Empty;
                        string datawirIDdebit = string.Empty;
                        bool isNewCreditMid = false;
                        bool isNewDbitMid = false;
                        DatawireHandler objDatawireHandler = new DatawireHandler();
                        if (!string.IsNullOrEmpty(CreditFirstdataId) && ExistedCreditMid <= 0)
                        {
                            if (!objDatawireHandler.RegisterWithDataWire(CreditFirstdataId, out datawirIDcredit))
                            {
                                objResponse.creditMid = "Failed";
                            }
                            else
                            {
                                objResponse.creditMid = "Success";
                            }
                            isNewCreditMid = true;
                        }

                        if (!string.IsNullOrEmpty(DebitFirstdataId) && ExistedDebitMid <= 0)
                        {
                            if (objMerchant.UseSameMIDTID)
                            {
                                objResponse.debitMID = "Success";
                                isNewDbitMid = true;
                            }
                            else
                            {
                                if (!objDatawireHandler.RegisterWithDataWire(DebitFirstdataId, out datawirIDdebit))
                                {
                                    objResponse.debitMID = "Failed";
                                }
                                else
                                {
                                    objResponse.debitMID = "Success";
                                }
                                isNewDbitMid = true;
                            }
                        }
                        if (!string.IsNullOrEmpty(datawirIDcredit) && isNewCreditMid)
                        {
                            UserFirstdata objUsr = new UserFirstdata();

                            objUsr.UserID = objMerchant.UserID;
                            objUsr.MerchantID = objMerchant.CMerchantId;
                            objUsr.TerminalID = objMerchant.CTerminalId;
                            objUsr.FirstDataId = CreditFirstdataId;
                            objUsr.CreatedOn = DateTime.Now;
                            objUsr.CreatedBy = objMerchant.ModifiedBy;
                            context.UserFirstdata.Add(objUsr);

                            FirstDataDatawire objUser = new FirstDataDatawire();
                            objUser.FirstDataId = CreditFirstdataId;
                            objUser.DatawireId = datawirIDcredit;
                            objUser.CreatedOn = DateTime.Now;
                            objUser.CreatedBy = objMerchant.ModifiedBy;
                            context.FirstDataDatawire.Add(objUser);
                        }
                        if (!string.IsNullOrEmpty(datawirIDdebit) && isNewDbitMid)
                        {
                            UserFirstdata objUsr = new UserFirstdata();
                            objUsr.UserID = objMerchant.UserID;
                            objUsr.MerchantID = objMerchant.DMerchantId;
                            objUsr.TerminalID = objMerchant.DTerminalId;
                            objUsr.FirstDataId = DebitFirstdataId;
                            objUsr.CreatedOn = DateTime.Now;
                            objUsr.CreatedBy = objMerchant.ModifiedBy;
                            context.UserFirstdata.Add(objUsr);

                            FirstDataDatawire objUser = new FirstDataDatawire();
                            objUser.FirstDataId = DebitFirstdataId;
                            objUser.DatawireId = datawirIDdebit;
                            objUser.CreatedOn = DateTime.Now;
                            objUser.CreatedBy = objMerchant.ModifiedBy;
                            context.FirstDataDatawire.Add(objUser);
                        }
                        context.SaveChanges();
                        TelnoTorInfo obnoTiaUserInfo = context.TelnoTorInfo.Where(x => x.UserID == objMerchant.UserID).SingleOrDefault();
                        obnoTiaUserInfo.ControlNumber = objMerchant.ControlNumber;
                        obnoTiaUserInfo.InstitutionNumber = objMerchant.InstitutionNumber;
                        obnoTiaUserInfo.MerchantCity = objMerchant.MerachantCity;
                        obnoTiaUserInfo.MerchantName = objMerchant.MerachantName;
                        obnoTiaUserInfo.MerchantNumber = objMerchant.MerachantNumber;
                        obnoTiaUserInfo.MerchantZip = objMerchant.MerchantZipCode;
                        obnoTiaUserInfo.UserID = objMerchant.UserID;
                        obnoTiaUserInfo.MerchantState = objMerchant.Merachantstate;

                        context.SaveChanges();

                        User userInfo = context.User.Where(x => x.UserId == objMerchant.UserID).SingleOrDefault();
                        userInfo.FirstName = objMerchant.FirstName;
                        userInfo.MiddleName = objMerchant.MiddleName;
                        userInfo.LastName = objMerchant.LastName;
                        userInfo.Address = objMerchant.Address;
                        userInfo.EmailId = objMerchant.EmailID;
                        userInfo.ModifiedOn = DateTime.Now;
                        userInfo.ModifiedBy = objMerchant.ModifiedBy;
                        if (!string.IsNullOrEmpty(datawirIDcredit) && isNewCreditMid)
                        {
                            userInfo.CreditMerchantID = objMerchant.CMerchantId;
                            userInfo.CreditTerminalID = objMerchant.CTerminalId;
                        }
                        if (!string.IsNullOrEmpty(datawirIDdebit) && isNewDbitMid)
                        {
                            userInfo.DebitMerchantID = objMerchant.DMerchantId;
                            userInfo.DebitTerminalID = objMerchant.DTerminalId;
                        }
                        if (objMerchant.UseSameMIDTID && isNewDbitMid)
                        {
                            userInfo.DebitMerchantID = objMerchant.DMerchantId;
                            userInfo.DebitTerminalID = objMerchant.DTerminalId;
                        }
                        userInfo.IsActive = objMerchant.IsActive;
                        userInfo.MerchantCategoryCode = objMerchant.MerchantCategoryCode;
                        userInfo.MerchantZipCode = objMerchant.MerchantZipCode;
                        userInfo.CountryCode = objMerchant.CountryCode;
                        userInfo.CurrencyCode = objMerchant.CurrencyCode;
                        userInfo.CustomerNumber = objMerchant.CustomerNumber;
                        userInfo.EcomUrl = objMerchant.EcomUrl;
                        userInfo.LaneNumber = objMerchant.LaneNumber;
                        userInfo.IsTaxesEnables = objMerchant.IsTaxesEnable;
                        userInfo.SaleTax = objMerchant.SaleTax;
                        userInfo.MunicipalTaxs = objMerchant.MunicipalTax;
                        userInfo.IsTaxAutoCalculate = objMerchant.IsTaxAutoCalculate;
                        userInfo.IsServiceTax = objMerchant.IsServiceTax;
                        userInfo.ServiceTax = objMerchant.ServiceTax;
                        userInfo.IsPartialAuth = objMerchant.IspartialAuth;



                        context.SaveChanges();

                        context.MCCInfo.Where(E => E.UserId == objMerchant.UserID && E.IsActive == true).ToList().ForEach(E => E.IsActive = false);
                        context.SaveChanges();

                        MCCInfo userMCCInfo2 = new MCCInfo();
                        userMCCInfo2.UserId = objMerchant.UserID;
                        userMCCInfo2.MerchantTypeId = objMerchant.MerchantTypeId;
                        userMCCInfo2.MerchantCategoryCode = objMerchant.MerchantCategoryCode;
                        userMCCInfo2.ModifiedOn = DateTime.Now;
                        userMCCInfo2.IsActive = true;
                        userMCCInfo2.ModifiedBy = objMerchant.ModifiedBy;
                        context.MCCInfo.Add(userMCCInfo2);

                        context.SaveChanges();

                        objResponse.UserId = objMerchant.UserID;
                        objResponse.Status = "Successfull";
                        if (string.IsNullOrEmpty(datawirIDdebit) && isNewDbitMid)
                        {
                            objResponse.Status = "Failed";
                        }
                        if (string.IsNullOrEmpty(datawirIDcredit) && isNewCreditMid)
                        {
                            objResponse.Status = "Failed";
                        }
                    }
                    else if (objMerchant.Action.Equals(Constants.MercchantUpdate.Register.ToString().ToLower()))
                    {
                        string CreditFirstdataId = "00011000000000000001";
                        string DebitFirstdataId = "00011000000000000002";
                        if (!string.IsNullOrEmpty(CreditFirstdataId) && !string.IsNullOrEmpty(DebitFirstdataId))
                        {
                            TelnoTorInfo obnoTiaUserInfo = context.TelnoTorInfo.Where(x => x.UserID == objMerchant.UserID).SingleOrDefault();
                            obnoTiaUserInfo.ControlNumber = objMerchant.ControlNumber;
                            obnoTiaUserInfo.InstitutionNumber = objMerchant.InstitutionNumber;
                            obnoTiaUserInfo.MerchantCity = objMerchant.MerachantCity;
                            obnoTiaUserInfo.MerchantName = objMerchant.MerachantName;
                            obnoTiaUserInfo.MerchantNumber = objMerchant.MerachantNumber;
                            obnoTiaUserInfo.MerchantZip = objMerchant.MerchantZipCode;
                            obnoTiaUserInfo.UserID = objMerchant.UserID;
                            obnoTiaUserInfo.MerchantState = objMerchant.Merachantstate;
                            context.SaveChanges();
                            User userInfo = context.User.Where(x => x.UserId == objMerchant.UserID).SingleOrDefault();
                            userInfo.FirstName = objMerchant.FirstName;
                            userInfo.MiddleName = objMerchant.MiddleName;
                            userInfo.LastName = objMerchant.LastName;
                            userInfo.Address = objMerchant.Address;
                            userInfo.EmailId = objMerchant.EmailID;
                            userInfo.CreatedOn = DateTime.Now;
                            userInfo.CreatedBy = Environment.MachineName;
                            userInfo.CreditMerchantID = objMerchant.CMerchantId;
                            userInfo.CreditTerminalID = objMerchant.CTerminalId;
                            userInfo.DebitMerchantID = objMerchant.DMerchantId;
                            userInfo.DebitTerminalID = objMerchant.DTerminalId;
                            userInfo.IsActive = objMerchant.IsActive;
                            userInfo.MerchantCategoryCode = objMerchant.MerchantCategoryCode;
                            userInfo.MerchantZipCode = objMerchant.MerchantZipCode;
                            userInfo.CountryCode = objMerchant.CountryCode;
                            userInfo.CurrencyCode = objMerchant.CurrencyCode;
                            userInfo.CustomerNumber = objMerchant.CustomerNumber;
                            userInfo.EcomUrl = objMerchant.EcomUrl;
                            userInfo.LaneNumber = objMerchant.LaneNumber;
                            context.SaveChanges();
                            UserFirstdata objUsr = new UserFirstdata();
                            if (!string.IsNullOrEmpty(objMerchant.CMerchantId) && !string.IsNullOrEmpty(objMerchant.CTerminalId))
                            {
                                objUsr.UserID = objMerchant.UserID;
                                objUsr.MerchantID = objMerchant.CMerchantId;
                                objUsr.TerminalID = objMerchant.CTerminalId;
                                objUsr.FirstDataId = objMerchant.CMerchantId + objMerchant.CTerminalId;
                                context.UserFirstdata.Add(objUsr);
                            }
                            context.SaveChanges();
                            objResponse.UserId = objMerchant.UserID;
                            objResponse.Status = "Successfull";
                        }
                    }
                    else if (objMerchant.Action.Equals(Constants.Update.CheckMID.ToString()))
                    {
                        int ExistedMidTidCombination = context.UserFirstdata.Where(x => x.MerchantID == objMerchant.CMerchantId && x.TerminalID == objMerchant.CTerminalId && x.UserID != objMerchant.UserID).Count();
                        int CurrentMidTidCombination = context.UserFirstdata.Where(x => x.MerchantID == objMerchant.CMerchantId && x.TerminalID == objMerchant.CTerminalId && x.UserID == objMerchant.UserID).Count();
                        if (ExistedMidTidCombination == 1 && CurrentMidTidCombination == 0)
                        {
                            objResponse.Status = Constants.MercchantUpdate.Error.ToString().ToLower();
                        }
                        else if (CurrentMidTidCombination == 0 && ExistedMidTidCombination == 0)
                        {
                            objResponse.Status = Constants.MercchantUpdate.Register.ToString().ToLower();
                        }
                        else if (CurrentMidTidCombination == 1 && ExistedMidTidCombination == 0)
                        {
                            objResponse.Status = Constants.MercchantUpdate.Update.ToString().ToLower();
                        }
                    }

                }
            }
            catch (Exception)
            {
                objResponse.Status = "Failed";
            }
            return GenericHandler.SerializeToXml<RegistrationResponse>(objResponse);
        }
        public string XmlSerialize<T>(List<T> emps)
        {
            XmlSerializer serializer = new XmlSerializer(emps.GetType());
            StringWriter sw = new StringWriter();
            serializer.Serialize(sw, emps);
            var xml = sw.ToString();
            sw.Dispose();
            return xml;
        }
        public List<T> XmlDeserialize<T>(string data)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(List<T>));
            TextReader reader = new StringReader(data);
            var obj = serializer.Deserialize(reader);
            reader.Dispose();
            return (List<T>)obj;
        }
        private static string GetEncryptedPassword(string password)
        {
            MD5 md5 = new MD5CryptoServiceProvider();
            System.Text.UTF8Encoding encode = new System.Text.UTF8Encoding();
            byte[] encPw = md5.ComputeHash(encode.GetBytes(password));
            StringBuilder encryptedPassword = new StringBuilder();
            for (int i = 0; i < encPw.Length; i++)
            {
                encryptedPassword.Append(encPw[i].ToString("X2"));
            }
            md5.Dispose();
            return encryptedPassword.ToString();
        }
    }


}
