using EMVRestaurant.Entities;
using ParadigmGateway.Entities;
using ParadigmGateway.Utility;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Linq.Expressions;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Serialization;
using WCFGlobalBinAPI;
using ElvaDor.Utility;

namespace ParadigmGateway.Business
{
    /// <summary>
    ///      This Class has the business logic of the EMV Restaurant UserManagement.
    /// </summary>
    public class LoginNRegistration
    {
        /// <summary>
        /// This method is use to Authenticate EVM Restaurant User, if authentication successfull it will return LogID which will be send by client in future communication for all transaction.
        /// </summary>
        /// <param name="objLogin"> LoginRequest Type Object</param>
        /// <returns>
        ///   LoginResponse Type Object 
        /// </returns>
        public static string UserAuthenication(LoginRequest objLogin)
        {
            //Start of Function Log Entry
            String MethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder sbInputParam = new StringBuilder();

            sbInputParam.Append("objLogin : ");
            sbInputParam.Append(objLogin);
            sbInputParam.Append(Environment.NewLine);

            GenericHandler.CreateFunctionStartTrace(MethodName, sbInputParam.ToString());

            string Response = string.Empty;
            using (var db = new EMVRestParadigmDataContext())
            {
                LoginResponse objResponse = new LoginResponse();
                try
                {
                    var userDetails = db.User.Where(x => x.UserName == objLogin.UserName && x.IsActive == true)
                                                    .Select(x => new
                                                    {
                                                        x.UserId,
                                                        x.IsActive,
                                                        x.Password,
                                                        x.UserName,
                                                        x.IsAdmin,
                                                        x.MerchantCategoryCode,
                                                        x.CreatedOn,
                                                        x.PasswordResetOn,
                                                        x.EmailId,
                                                        x.FirstName,
                                                        x.LastName,
                                                        x.IsFirstTimeLogin,
                                                        x.IsTaxesEnables,
                                                        x.SaleTax,
                                                        x.MunicipalTaxs,
                                                        x.CreditMerchantID,
                                                        x.DebitMerchantID,
                                                        x.CreditTerminalID,
                                                        x.DebitTerminalID
                                                    })
                                                    .SingleOrDefault();

                    if (userDetails == null)
                    {
                        objResponse.ResponseCode = 0;
                        objResponse.Status = GenericHandler.GetResourceValue("GS_000");
                    }
                    else if (UserExpiryCheck(userDetails) == true)
                    {
                        objResponse.ResponseCode = 2;
                        objResponse.Status = GenericHandler.GetResourceValue("GS_001");
                    }
                    else if (AuthenticateUser(userDetails, objLogin) == true)
                    {
                        objResponse.ResponseCode = 1;
                        objResponse.Status = GenericHandler.GetResourceValue("GS_002");
                        objResponse.UserId = userDetails.UserId;
                        objResponse.IsActive = userDetails.IsActive;
                        objResponse.Name = userDetails.FirstName + " " + userDetails.LastName;
                        objResponse.UserName = userDetails.UserName;
                        objResponse.IsAdmin = userDetails.IsAdmin;

                        objResponse.LogId = SaveUserLoginInfo(objResponse);
                        objResponse.EmailId = userDetails.EmailId;


                        objResponse.IsFirstTimeLogin = userDetails.IsFirstTimeLogin;
                        objResponse.IsTaxesEnables = userDetails.IsTaxesEnables;
                        objResponse.StateTax = userDetails.SaleTax;
                        objResponse.MunicipalTax = userDetails.MunicipalTaxs;

                        objResponse.MID = !string.IsNullOrEmpty(userDetails.CreditMerchantID) ? Convert.ToString(userDetails.CreditMerchantID) : !string.IsNullOrEmpty(userDetails.DebitMerchantID) ? Convert.ToString(userDetails.DebitMerchantID) : string.Empty;
                        objResponse.TID = !string.IsNullOrEmpty(userDetails.CreditTerminalID) ? Convert.ToString(userDetails.CreditTerminalID) : !string.IsNullOrEmpty(userDetails.DebitTerminalID) ? Convert.ToString(userDetails.DebitTerminalID) : string.Empty;
                    }
                    else
                    {

                        objResponse.ResponseCode = 0;
                        objResponse.Status = GenericHandler.GetResourceValue("GS_003");
                    }

                    if (userDetails != null)
                    {
                        objResponse.MCC = userDetails.MerchantCategoryCode;
                    }

                    //Formatting the response to string.
                    Response = FormatResponse(objResponse);
                    //End of Function Log Entry
                    GenericHandler.CreateFunctionEndTrace(MethodName);
                }
                catch (Exception ex)
                {
                    //log the error
                    ErrorLogging.LogError(ex);
                    objResponse.ResponseCode = 0;
                    objResponse.Status = GenericHandler.GetResourceValue("GS_003");
                    Response = ErrorFormatResponse(objResponse);
                }

                return Response;
            }
        }


        #region Private Methods
        /// <summary>
        /// This method id used to check expiry is required for user based on configuration settings.
        /// </summary>
        /// <param name="user"> user Object</param>
        /// <returns>
        ///   bool Value
        /// </returns>
        private static bool UserExpiryCheck(dynamic user)
        {
            //Start of Function Log Entry
            String MethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder sbInputParam = new StringBuilder();

            sbInputParam.Append("user : ");
            sbInputParam.Append(user);
            sbInputParam.Append(Environment.NewLine);

            GenericHandler.CreateFunctionStartTrace(MethodName, sbInputParam.ToString());

            bool IsExpire = false;

            try
            {
                string expiryDay = Convert.ToString(ConfigurationManager.AppSettings["ExpiryDay"]);

                int cntDay = 0;

                //If no expiry day is found then do nothing.
                if (!string.IsNullOrEmpty(expiryDay))
                    cntDay = Convert.ToInt32(expiryDay);

                //If no password reset date is found then the user is treated as expired.
                if (string.IsNullOrEmpty(Convert.ToString(user.PasswordResetOn)))
                    IsExpire = true;

                TimeSpan TS = DateTime.Now.Subtract(user.PasswordResetOn); ;
                int day = TS.Days;

                if (day > cntDay)
                    IsExpire = true;

                //End of Function Log Entry
                GenericHandler.CreateFunctionEndTrace(MethodName);

            }
            catch (Exception ex)
            {
                //log the error
                ErrorLogging.LogError(ex);
            }
            return IsExpire;
        }

        /// <summary>
        /// This method is used to authenticate the user based on password and username.
        /// </summary>
        /// <param name="user">user Object</param>
        /// <param name="objLogin"> LoginRequest Type Object</param>
        /// <returns>
        ///   bool Value
        /// </returns>
        public static bool AuthenticateUser(dynamic user, LoginRequest objLogin)
        {

            //Start of Function Log Entry
            String MethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder sbInputParam = new StringBuilder();

            sbInputParam.Append("objLogin : ");
            sbInputParam.Append(objLogin);
            sbInputParam.Append(Environment.NewLine);

            sbInputParam.Append("user : ");
            sbInputParam.Append(user);
            sbInputParam.Append(Environment.NewLine);

            GenericHandler.CreateFunctionStartTrace(MethodName, sbInputParam.ToString());

            //If authentication failed then return false as default.
            bool IsValid = false;

            try
            {
                //Encrypt the User entered password so that it can be compared with Db password.
                string password = Convert.ToString(objLogin.PassWord).Trim();
                IsValid = ((user != null) && (user.Password.Equals(GetEncryptedPassword(password)))) ? true : false;

                //End of Function Log Entry
                GenericHandler.CreateFunctionEndTrace(MethodName);
            }
            catch (Exception ex)
            {
                //log the error
                ErrorLogging.LogError(ex);
            }
            return IsValid;
        }

        /// <summary>
        /// This method is used to Check if same username is already registered in the DB or not.
        /// </summary>
        /// <param name="objRegister">RegistrationRequest Object </param>
        /// <returns>
        ///   bool Value
        /// </returns>
        private bool CheckUserNameAvailability(RegistrationRequest objRegister)
        {

            //Start of Function Log Entry
            String MethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder sbInputParam = new StringBuilder();

            sbInputParam.Append("objRegister : ");
            sbInputParam.Append(objRegister);
            sbInputParam.Append(Environment.NewLine);

            GenericHandler.CreateFunctionStartTrace(MethodName, sbInputParam.ToString());

            int cnt;
            try
            {

                cnt = 0;
                using (var db = new EMVRestParadigmDataContext())
                {
                    cnt = db.User.Where(x => x.UserName == objRegister.UserName).Count();
                }
                //End of Function Log Entry
                GenericHandler.CreateFunctionEndTrace(MethodName);

                return cnt > 0 ? true : false;
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
                return false;

            }
        }

        /// <summary>
        /// This method is used to Check if TID and MID is already registered in the DB or not.
        /// </summary>
        /// <param name="objRegister">RegistrationRequest Object </param>
        /// <returns>
        ///   bool Value
        /// </returns>
        private bool CheckTIDAvailability(RegistrationRequest objRegister)
        {
            //Start of Function Log Entry
            String MethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder sbInputParam = new StringBuilder();

            sbInputParam.Append("objRegister : ");
            sbInputParam.Append(objRegister);
            sbInputParam.Append(Environment.NewLine);

            GenericHandler.CreateFunctionStartTrace(MethodName, sbInputParam.ToString());

            int cnt;
            try
            {
                cnt = 0;
                using (var db = new EMVRestParadigmDataContext())
                {
                    cnt = db.User.Where(x => ((x.CreditTerminalID == objRegister.CreditTerminalId) || (x.DebitTerminalID == objRegister.DebitTerminalId))).Count();
                }
                //End of Function Log Entry
                GenericHandler.CreateFunctionEndTrace(MethodName);
                return cnt > 0 ? true : false;
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
                return false;
            }
        }

        /// <summary>
        /// This function is used to Format the login response object into string
        /// </summary>
        /// <param name="response">LoginResponse Object </param>
        /// <returns>
        ///   string Value
        /// </returns>
        private static string FormatResponse(LoginResponse response)
        {

            //Start of Function Log Entry
            String MethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder sbInputParam = new StringBuilder();

            sbInputParam.Append("response : ");
            sbInputParam.Append(response);
            sbInputParam.Append(Environment.NewLine);

            GenericHandler.CreateFunctionStartTrace(MethodName, sbInputParam.ToString());

            StringBuilder sbResult = new StringBuilder();
            try
            {
                sbResult.Append(ParadigmStaticValue.ResponseTag1 + response.ResponseCode.ToString() + ParadigmStaticValue.splitand);
                sbResult.Append(ParadigmStaticValue.ResponseTag2 + response.Status + ParadigmStaticValue.splitand);
                sbResult.Append(ParadigmStaticValue.ResponseTag3 + response.UserId.ToString() + ParadigmStaticValue.splitand);
                sbResult.Append(ParadigmStaticValue.ResponseTag4 + response.IsActive.ToString() + ParadigmStaticValue.splitand);
                sbResult.Append(ParadigmStaticValue.ResponseTag5 + response.IsAdmin.ToString() + ParadigmStaticValue.splitand);
                sbResult.Append(ParadigmStaticValue.ResponseTag6 + response.MCC + ParadigmStaticValue.splitand);
                sbResult.Append(ParadigmStaticValue.ResponseTag7 + response.LogId.ToString() + ParadigmStaticValue.splitand);
                sbResult.Append(ParadigmStaticValue.ResponseTag8 + response.EmailId + ParadigmStaticValue.splitand);
                sbResult.Append(ParadigmStaticValue.ResponseTag9 + response.UserName + ParadigmStaticValue.splitand);
                sbResult.Append(ParadigmStaticValue.ResponseTag10 + response.IsFirstTimeLogin.ToString() + ParadigmStaticValue.splitand);
                sbResult.Append(ParadigmStaticValue.ResponseTag11 + response.IsTaxesEnables.ToString() + ParadigmStaticValue.splitand);
                sbResult.Append(ParadigmStaticValue.ResponseTag12 + response.StateTax.ToString() + ParadigmStaticValue.splitand);
                sbResult.Append(ParadigmStaticValue.ResponseTag13 + response.MunicipalTax.ToString() + ParadigmStaticValue.splitand);
                sbResult.Append(ParadigmStaticValue.ResponseTag14 + response.MerchantTypeId.ToString() + ParadigmStaticValue.splitand);
                sbResult.Append(ParadigmStaticValue.ResponseTag15 + response.MID + ParadigmStaticValue.splitand);
                sbResult.Append(ParadigmStaticValue.ResponseTag16 + response.TID + ParadigmStaticValue.splitand);
                sbResult.Append(ParadigmStaticValue.ResponseTag17 + response.Name);
                //End of Function Log Entry
                GenericHandler.CreateFunctionEndTrace(MethodName);
            }
            catch (Exception ex)
            {
                //log the error
                ErrorLogging.LogError(ex);
            }

            return sbResult.ToString();
        }

        /// <summary>
        /// This function is used to Format the error response object into string
        /// </summary>
        /// <param name="response">LoginResponse Object </param>
        /// <returns>
        ///   string Value
        /// </returns>
        private static string ErrorFormatResponse(LoginResponse response)
        {

            //Start of Function Log Entry
            String MethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder sbInputParam = new StringBuilder();

            sbInputParam.Append("response : ");
            sbInputParam.Append(response);
            sbInputParam.Append(Environment.NewLine);

            GenericHandler.CreateFunctionStartTrace(MethodName, sbInputParam.ToString());

            StringBuilder sbResult = new StringBuilder();
            sbResult.Append(ParadigmStaticValue.ResponseTag1 + response.ResponseCode.ToString() + ParadigmStaticValue.splitand);
            sbResult.Append(ParadigmStaticValue.ResponseTag2 + response.Status + ParadigmStaticValue.splitand);
            sbResult.Append(ParadigmStaticValue.ResponseTag3 + response.UserId.ToString() + ParadigmStaticValue.splitand);
            sbResult.Append(ParadigmStaticValue.ResponseTag4 + response.IsActive.ToString() + ParadigmStaticValue.splitand);
            sbResult.Append(ParadigmStaticValue.ResponseTag5 + response.IsAdmin.ToString() + ParadigmStaticValue.splitand);
            sbResult.Append(ParadigmStaticValue.ResponseTag6 + response.MCC + ParadigmStaticValue.splitand);
            sbResult.Append(ParadigmStaticValue.ResponseTag7 + response.LogId.ToString() + ParadigmStaticValue.splitand);
            sbResult.Append(ParadigmStaticValue.ResponseTag8 + response.EmailId + ParadigmStaticValue.splitand);
            sbResult.Append(ParadigmStaticValue.ResponseTag9 + response.UserName + ParadigmStaticValue.splitand);
            sbResult.Append(ParadigmStaticValue.ResponseTag10 + response.IsFirstTimeLogin.ToString());
            //End of Function Log Entry
            GenericHandler.CreateFunctionEndTrace(MethodName);

            return sbResult.ToString();
        }

        /// <summary>
        /// This method is used to save in the login info to the database.
        /// </summary>
        /// <param name="objResponse">LoginResponse Type Object</param>
        /// <returns></returns>
        private static int SaveUserLoginInfo(LoginResponse objResponse)
        {
            //Start of Function Log Entry
            String MethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder sbInputParam = new StringBuilder();

            sbInputParam.Append("objResponse : ");
            sbInputParam.Append(objResponse);
            sbInputParam.Append(Environment.NewLine);

            GenericHandler.CreateFunctionStartTrace(MethodName, sbInputParam.ToString());

            int id = 0;
            using (var db = new EMVRestParadigmDataContext())
            {
                try
                {
                    DateTime LogInTime = DateTime.Now;

                    //Add the Loginfo in Db.
                    var loginInfo = new UserLogInfo();

                    loginInfo.UserId = objResponse.UserId;
                    loginInfo.UserName = objResponse.UserName;
                    loginInfo.LoginTime = LogInTime;
                    db.UserLogInfo.Add(loginInfo);
                    db.SaveChanges();

                    id = loginInfo.ID;
                    //End of Function Log Entry
                    GenericHandler.CreateFunctionEndTrace(MethodName);

                }
                catch (Exception ex)
                {
                    //log the error
                    ErrorLogging.LogError(ex);
                }
                finally
                {
                }
            }
            return id;
        }


        /// <summary>
        /// This method is used to save in the logout info to the database.
        /// </summary>
        /// <param name="objLogoutRequest">LogoutRequest Type Object</param>
        /// <returns></returns>
        public static string SaveUserLogoutInfo(LogoutRequest objLogoutRequest)
        {
            //Start of Function Log Entry
            String MethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder sbInputParam = new StringBuilder();

            sbInputParam.Append("LogID : ");
            sbInputParam.Append(objLogoutRequest.LogId);
            sbInputParam.Append(Environment.NewLine);

            sbInputParam.Append(Environment.NewLine);

            GenericHandler.CreateFunctionStartTrace(MethodName, sbInputParam.ToString());

            string logOutId = string.Empty;
            UserLogInfo userInfo;
            try
            {
                using (var db = new EMVRestParadigmDataContext())
                {
                    userInfo = new UserLogInfo();

                    userInfo = db.UserLogInfo.Where(x => x.ID == objLogoutRequest.LogId).FirstOrDefault();
                    userInfo.LogoutTime = DateTime.Now;
                    db.SaveChanges();

                    logOutId = Convert.ToString(userInfo.ID);
                }
                //End of Function Log Entry
                GenericHandler.CreateFunctionEndTrace(MethodName);
            }
            catch (Exception ex)
            {
                //Log the error
                ErrorLogging.LogError(ex);
            }
            return logOutId;
        }

        #endregion

        #region Public Methods


        /// <summary>
        /// This method is used to create a new user in the system.
        /// </summary>
        /// <param name="objRegister">objRegister Type Object </param>
        /// <returns></returns>
        public string UserRegistration(RegistrationRequest objRegister)
        {
            //Start of Function Log Entry
            String MethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder sbInputParam = new StringBuilder();

            sbInputParam.Append("objRegister : ");
            sbInputParam.Append(objRegister);
            sbInputParam.Append(Environment.NewLine);

            GenericHandler.CreateFunctionStartTrace(MethodName, sbInputParam.ToString());

            int UserId = 0;
            RegistrationResponse objResponse = new RegistrationResponse();
            string Response = string.Empty;

            // add validation to user name, TID, MID
            if (CheckUserNameAvailability(objRegister) == true)
            {
                objResponse.UserId = UserId;
                objResponse.Status = GenericHandler.GetResourceValue("UserNameExist");
                objResponse.debitMID = "Success";
                objResponse.creditMid = "Success";
                Response = GenericHandler.SerializeToXml<RegistrationResponse>(objResponse);
                //End of Function Log Entry
                GenericHandler.CreateFunctionEndTrace(MethodName);
                return Response;
            }
            else if (CheckTIDAvailability(objRegister) == true)
            {
                objResponse.UserId = UserId;
                objResponse.Status = GenericHandler.GetResourceValue("FailedTIDAlreadyExist");
                objResponse.debitMID = "Success";
                objResponse.creditMid = "Success";
                Response = GenericHandler.SerializeToXml<RegistrationResponse>(objResponse);
                //End of Function Log Entry
                GenericHandler.CreateFunctionEndTrace(MethodName);
                return Response;

            }
            else
            {
                using (var db = new EMVRestParadigmDataContext())
                {

                    using (var transaction = db.Database.BeginTransaction())
                    {
                        try
                        {
                            string CreditFirstdataId = objRegister.CreditMerchantId + objRegister.CreditTerminalId;
                            string DebitFirstdataId = objRegister.DebitMerchantId + objRegister.DebitTerminalId;
                            //Check for unique TID and MID
                            int creditCount = db.FirstDataDatawire.Where(x => x.FirstDataId.Equals(CreditFirstdataId)).Count();
                            int debitCount = db.FirstDataDatawire.Where(x => x.FirstDataId.Equals(DebitFirstdataId)).Count();

                            if (creditCount <= 0 && debitCount <= 0)
                            {
                                string CreditTerminalID = string.Empty;
                                string DebitTerminalId = string.Empty;

                                DatawireHandler dHandler = new DatawireHandler();

                                if (!string.IsNullOrEmpty(CreditFirstdataId))
                                {
                                    bool CreditRgisterStatus = dHandler.RegisterWithDataWire(CreditFirstdataId, out CreditTerminalID);
                                    if (!CreditRgisterStatus)
                                        objResponse.creditMid = "Failed";
                                    else
                                        objResponse.creditMid = "Success";
                                }

                                if (!string.IsNullOrEmpty(DebitFirstdataId))
                                {
                                    if (objRegister.UseSameMIDTID)
                                    {
                                        objResponse.debitMID = objResponse.creditMid;
                                        DebitTerminalId = CreditTerminalID;
                                    }
                                    else
                                    {
                                        bool DebitRegisterStatus = dHandler.RegisterWithDataWire(DebitFirstdataId, out DebitTerminalId);
                                        if (!DebitRegisterStatus)
                                            objResponse.debitMID = "Failed";
                                        else
                                            objResponse.debitMID = "Success";
                                    }
                                }

                                if (!string.IsNullOrEmpty(CreditTerminalID) || !string.IsNullOrEmpty(DebitTerminalId))
                                {
                                    User newUser = new User();
                                    //entity == objregister model 
                                    newUser.UserName = objRegister.UserName;
                                    newUser.Password = GetEncryptedPassword(objRegister.Password);
                                    newUser.FirstName = objRegister.FirstName;
                                    newUser.MiddleName = objRegister.MiddleName;
                                    newUser.LastName = objRegister.LastName;
                                    newUser.Address = objRegister.Address;
                                    newUser.EmailId = objRegister.EmailId;
                                    newUser.CreatedOn = DateTime.Now;
                                    newUser.CreatedBy = objRegister.CreatedBy;
                                    newUser.CreditMerchantID = objRegister.CreditMerchantId;
                                    newUser.CreditTerminalID = objRegister.CreditTerminalId;
                                    newUser.DebitMerchantID = objRegister.DebitMerchantId;
                                    newUser.DebitTerminalID = objRegister.DebitTerminalId;
                                    newUser.IsActive = objRegister.IsActive;
                                    newUser.MerchantCategoryCode = objRegister.MerchantCategoryCode;
                                    newUser.MerchantZipCode = objRegister.MerchantZipCode;
                                    newUser.CountryCode = objRegister.CountryCode;
                                    newUser.CurrencyCode = objRegister.CurrencyCode;
                                    newUser.CustomerNumber = objRegister.CustomerNumber;
                                    newUser.EcomUrl = objRegister.EcomUrl;
                                    newUser.LaneNumber = objRegister.LaneNumber;
                                    newUser.IsTaxesEnables = objRegister.IsTaxesEnable;
                                    newUser.SaleTax = objRegister.SaleTax;
                                    newUser.MunicipalTaxs = objRegister.MunicipalTax;
                                    newUser.ReducedStateTax = objRegister.ReducedStateTax;
                                    newUser.IsReducedStateTax = objRegister.IsReducedStateTax;
                                    newUser.SellerID = objRegister.SellerID;
                                    newUser.PasswordResetOn = DateTime.Now;
                                    newUser.IsBarred = objRegister.IsBarred;
                                    newUser.PhoneNumber = objRegister.Phonenumber;
                                    newUser.IsFirstTimeLogin = true;
                                    var saveImage = new SaveBackgroundImage();
                                    newUser.BackgroundImagePath = saveImage.UploadMerchantBackGroundImage(objRegister.Base64BackgroundImage, null);
                                    newUser.IsTaxAutoCalculate = objRegister.IsTaxAutoCalculate;
                                    newUser.IsAllowLotoGeneration = objRegister.IsAllowLotoGeneration == null ? false : objRegister.IsAllowLotoGeneration;
                                    newUser.IsServiceTax = objRegister.IsServiceTax;
                                    newUser.ServiceTax = objRegister.ServiceTax;
                                    newUser.IsPartialAuth = objRegister.IspartialAuth;

                                    db.User.Add(newUser);
                                    db.SaveChanges();

                                    UserId = db.User.Where(a => a.UserName == objRegister.UserName && a.FirstName == objRegister.FirstName)
                                                .Select(u => u.UserId).FirstOrDefault();

                                    //Save User Permission Setting Info

                                    UserPermissionSetting userPermissionSetting = new UserPermissionSetting();
                                    userPermissionSetting.CardType = objRegister.CardType;
                                    userPermissionSetting.IsBelviriaGo = objRegister.IsBelviriaGo;
                                    userPermissionSetting.MaxAmount = objRegister.MaxAmount;
                                    userPermissionSetting.ACHMaxAmount = objRegister.ACHMaxAmount;
                                    userPermissionSetting.MerchantId = objRegister.CreditMerchantId;
                                    userPermissionSetting.TerminalId = objRegister.CreditTerminalId;
                                    userPermissionSetting.CreatedBy = Convert.ToInt32(objRegister.CreatedBy);
                                    userPermissionSetting.CreatedDate = DateTime.Now;
                                    userPermissionSetting.UserId = UserId;
                                    userPermissionSetting.Discount = objRegister.Discount;
                                    userPermissionSetting.VMDMaxAmount = objRegister.VMDMaxAmount;
                                    userPermissionSetting.ELVIBEXOptblueMaxAmount = objRegister.ELVIBEXOptblueMaxAmount;
                                    userPermissionSetting.PinDebitMaxAmount = objRegister.PinDebitMaxAmount;
                                    userPermissionSetting.ACHCreditMaxAmount = objRegister.ACHCreditMaxAmount;
                                    userPermissionSetting.PushToCardMaxAmount = objRegister.PushToCardMaxAmount;
                                    db.UserPermissionSetting.Add(userPermissionSetting);
                                    db.SaveChanges();


                                    //Save User MCC Info
                                    MCCInfo  userMccInfoRequest = new MCCInfo(); 
                                    userMccInfoRequest.UserId = UserId;
                                    userMccInfoRequest.MerchantTypeId = objRegister.MerchantTypeId;
                                    userMccInfoRequest.MerchantCategoryCode = objRegister.MerchantCategoryCode;
                                    userMccInfoRequest.ModifiedOn = DateTime.Now;
                                    userMccInfoRequest.IsActive = true;
                                    db.MCCInfo.Add(userMccInfoRequest);
                                    db.SaveChanges();
                                    //Save User TelnoTor Info

                                    TelnoTorInfo  telnoTorInfo = new TelnoTorInfo();
                                    telnoTorInfo.ControlNumber = objRegister.ControlNumber;
                                    telnoTorInfo.InstitutionNumber = objRegister.InstitutionNumber;
                                    telnoTorInfo.MerchantCity = objRegister.MerchantCity;
                                    telnoTorInfo.MerchantName = objRegister.MerchantName;
                                    telnoTorInfo.MerchantNumber = objRegister.MerchantNumber;
                                    telnoTorInfo.MerchantTaxID = objRegister.MerchantTaxID;
                                    telnoTorInfo.MerchantZip = objRegister.MerchantZip;
                                    telnoTorInfo.UserID = UserId;
                                    telnoTorInfo.MerchantState = objRegister.MerchantState;
                                    telnoTorInfo.CreatedOn = DateTime.Now;
                                    telnoTorInfo.CreatedBy = Convert.ToInt32(objRegister.CreatedBy);
                                    telnoTorInfo.ELVIBEXMerchantCategoryCode = objRegister.ELVIBEXMerchantCategoryCode;
                                    telnoTorInfo.ELVIBEXMerchantCategoryIndustry = objRegister.ELVIBEXMerchantCategoryIndustry;
                                    telnoTorInfo.ELVIBEX_Seller_ID = objRegister.ELVIBEX_Seller_ID;
                                    telnoTorInfo.ELVIBEX_OptBlue_Region = objRegister.ELVIBEX_OptBlue_Region;
                                    telnoTorInfo.Is_ELVIBEX_OptBlue = objRegister.Is_ELVIBEX_OptBlue;
                                    telnoTorInfo.Is_ELVIBEX_Processor = objRegister.Is_ELVIBEX_Processor;
                                    telnoTorInfo.Merchant_Industry_SE_Number = objRegister.Merchant_Industry_SE_Number;
                                    telnoTorInfo.Merchant_SE_Number = objRegister.Merchant_SE_Number;
                                    telnoTorInfo.ELVIBEXDirectTransactionAmount = objRegister.ELVIBEXDirectTransactionAmount;
                                    telnoTorInfo.ELVIBEX_Terminal_ID = objRegister.CreditTerminalId;
                                    telnoTorInfo.PFAC_MID = objRegister.PFAC_MID;
                                    telnoTorInfo.FormatCode = objRegister.FormatCode;
                                    db.TelnoTorInfo.Add(telnoTorInfo);
                                    db.SaveChanges();

                                    if (objRegister.ProfitStarModel.IsACHProcessingEnabled)
                                    {
                                        ACHProcessing ACHProfitStarUser = new ACHProcessing();
                                        objRegister.ProfitStarModel.UserID = objRegister.ProfitStarModel.ACHProfitStarPricingModel.UserId = UserId.ToString();
                                        ACHProfitStarUser.SaveACHProfitStarDetail(objRegister.ProfitStarModel);
                                    }
                                    if (telnoTorInfo.Is_ELVIBEX_OptBlue)
                                    {
                                        VelteLioMerchantProcessing GlobalMerchant = new VelteLioMerchantProcessing();
                                        objRegister.VelteLioMerchantRegistration.ELVIBEXOptbluePricingModel.UserId = UserId.ToString();
                                        GlobalMerchant.SaveGlobalSponserMerchantDetail(objRegister.VelteLioMerchantRegistration);
                                    }

                                    if (!string.IsNullOrEmpty(CreditFirstdataId))
                                    {
                                        var userFirstdataMID = new UserFirstdata();
                                        userFirstdataMID.UserID = UserId;
                                        userFirstdataMID.MerchantID = objRegister.CreditMerchantId;
                                        userFirstdataMID.TerminalID = objRegister.CreditTerminalId;
                                        userFirstdataMID.FirstDataId = CreditFirstdataId;
                                        userFirstdataMID.CreatedOn = DateTime.Now;
                                        userFirstdataMID.CreatedBy = objRegister.CreatedBy;
                                        db.UserFirstdata.Add(userFirstdataMID);
                                    }

                                    if (!string.IsNullOrEmpty(DebitFirstdataId) && !objRegister.UseSameMIDTID)
                                    {
                                        var userFirstdataMID = new UserFirstdata();
                                        userFirstdataMID.UserID = UserId;
                                        userFirstdataMID.MerchantID = objRegister.DebitMerchantId;
                                        userFirstdataMID.TerminalID = objRegister.DebitTerminalId;
                                        userFirstdataMID.FirstDataId = DebitFirstdataId;
                                        userFirstdataMID.CreatedOn = DateTime.Now;
                                        userFirstdataMID.CreatedBy = objRegister.CreatedBy;
                                        db.UserFirstdata.Add(userFirstdataMID);
                                    }

                                    if (!string.IsNullOrEmpty(CreditTerminalID))
                                    {
                                        var firstDataDatawire = new FirstDataDatawire();
                                        firstDataDatawire.FirstDataId = CreditFirstdataId;
                                        firstDataDatawire.DatawireId = CreditTerminalID;
                                        firstDataDatawire.CreatedOn = DateTime.Now;
                                        firstDataDatawire.CreatedBy = objRegister.CreatedBy;
                                        db.FirstDataDatawire.Add(firstDataDatawire);
                                    }

                                    if (!string.IsNullOrEmpty(DebitTerminalId) && !objRegister.UseSameMIDTID)
                                    {
                                        var firstDataDatawire = new FirstDataDatawire();
                                        firstDataDatawire.FirstDataId = DebitFirstdataId;
                                        firstDataDatawire.DatawireId = DebitTerminalId;
                                        firstDataDatawire.CreatedOn = DateTime.Now;
                                        firstDataDatawire.CreatedBy = objRegister.CreatedBy;
                                        db.FirstDataDatawire.Add(firstDataDatawire);
                                    }

                                    db.SaveChanges();

                                    objResponse.UserId = UserId;
                                    objResponse.Status = "Successfull";
                                }
                                else
                                {
                                    objResponse.Status = GenericHandler.GetResourceValue("RegistrationFailed");
                                }
                            }

                            if (creditCount > 0)
                            {
                                objResponse.creditMid = "Failed";
                                objResponse.debitMID = "Failed";
                                objResponse.Status = GenericHandler.GetResourceValue("CreditMIDTIDExist");
                            }

                            if (debitCount > 0)
                            {
                                objResponse.debitMID = "Failed";
                                objResponse.creditMid = "Success";
                                objResponse.Status = GenericHandler.GetResourceValue("DebitMIDTIDExist");
                            }
                            //End of Function Log Entry
                            GenericHandler.CreateFunctionEndTrace(MethodName);

                            transaction.Commit();

                        }
                        catch (Exception ex)
                        {
                            transaction.Rollback();
                            //log the error
                            ErrorLogging.LogError(ex);

                            objResponse.Status = GenericHandler.GetResourceValue("RegistrationException");
                            objResponse.debitMID = "Success";
                            objResponse.creditMid = "Success";
                        }
                        finally
                        {
                            Response = GenericHandler.SerializeToXml<RegistrationResponse>(objResponse);
                        }
                        return Response;
                    }
                }
            }


        }

        /// <summary>
        /// This method is used to reset the password of a user.
        /// </summary>
        /// <param name="objReset">ResetPassword Type Object </param>
        /// <returns></returns>
        public string ResetPassword(ResetPassword objReset)
        {
            //Start of Function Log Entry
            String MethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder sbInputParam = new StringBuilder();

            sbInputParam.Append("UserName : ");
            sbInputParam.Append(objReset.UserName);
            sbInputParam.Append(Environment.NewLine);

            sbInputParam.Append("NewPassword:");
            sbInputParam.Append("****");
            sbInputParam.Append(Environment.NewLine);

            sbInputParam.Append("oldPAssword:");
            sbInputParam.Append("****");
            sbInputParam.Append(Environment.NewLine);

            GenericHandler.CreateFunctionStartTrace(MethodName, sbInputParam.ToString());

            User user = new User();
            ResetPasswordResponse response = new ResetPasswordResponse();

            string OldPassword = string.IsNullOrEmpty(objReset.OldPassword) ? string.Empty : GetEncryptedPassword(objReset.OldPassword);
            string NewPassword = string.IsNullOrEmpty(objReset.NewPassword) ? string.Empty : GetEncryptedPassword(objReset.NewPassword);
            using (var db = new EMVRestParadigmDataContext())
            {
                try
                {
                    if (string.IsNullOrEmpty(OldPassword))
                        user = db.User.Where(x => x.UserName == objReset.UserName).SingleOrDefault();
                    else
                        user = db.User.Where(x => x.UserName == objReset.UserName && x.Password == OldPassword).SingleOrDefault();

                    if (user != null)
                    {
                        user.Password = NewPassword;
                        user.PasswordResetOn = DateTime.Now;
                        if (string.IsNullOrEmpty(OldPassword))
                            user.IsFirstTimeLogin = true;
                        else
                            user.IsFirstTimeLogin = false;
                        db.SaveChanges();
                        response.IsValidOldPassWord = true;
                        response.IsPassWordReset = true;
                    }
                    else
                    {
                        response.IsValidOldPassWord = false;
                        response.IsPassWordReset = false;
                    }



                }
                catch (Exception ex)
                {
                    response.IsValidOldPassWord = false;
                    response.IsPassWordReset = false;
                    throw new ArgumentNullException(ex.Message);
                }

                //End of Function Log Entry
                GenericHandler.CreateFunctionEndTrace(MethodName);

                string Response = GenericHandler.SerializeToXml<ResetPasswordResponse>(response);
                return Response;
            }
        }

        /// <summary>
        /// This method is used to update the merchant information in the system.
        /// </summary>
        /// <param name="objMerchant">MerchantInfromation Type Object </param>
        /// <returns></returns>
        public string UpdateMerchantInformation(MerchantInfromation objMerchant)
        {
            RegistrationResponse response = new RegistrationResponse();
            string Response = string.Empty;
            try
            {
                using (var db = new EMVRestParadigmDataContext())
                {
                    using (var transaction = db.Database.BeginTransaction())
                    {
                        try
                        {
                            if (objMerchant.Action.Equals(Constants.MercchantUpdate.Update.ToString().ToLower()))
                            {
                                
                                string CreditFirstdataId = objMerchant.CMerchantId + objMerchant.CTerminalId;
                                string DebitFirstdataId = objMerchant.DMerchantId + objMerchant.DTerminalId;
                                int creditCount = db.FirstDataDatawire.Where(x => x.FirstDataId.Equals(CreditFirstdataId)).Count();
                                int debitCount = db.FirstDataDatawire.Where(x => x.FirstDataId.Equals(DebitFirstdataId)).Count();

                                string CreditTerminalID = string.Empty;
                                string DebitTerminalId = string.Empty;
                                bool creditStatus = false, debitStatus = false;
                                DatawireHandler dHandler = new DatawireHandler();

                                if (!string.IsNullOrEmpty(CreditFirstdataId) && creditCount <= 0)
                                {
                                    bool CreditRgisterStatus = dHandler.RegisterWithDataWire(CreditFirstdataId, out CreditTerminalID);
                                    if (!CreditRgisterStatus)
                                        response.creditMid = "Failed";
                                    else
                                        response.creditMid = "Success";
                                    creditStatus = true;
                                }

                                if (!string.IsNullOrEmpty(DebitFirstdataId) && debitCount <= 0)
                                {
                                    if (objMerchant.UseSameMIDTID)
                                    {
                                        response.debitMID = "Success";
                                        debitStatus = true;
                                    }
                                    else
                                    {
                                        bool DebitRegisterStatus = dHandler.RegisterWithDataWire(DebitFirstdataId, out DebitTerminalId);
                                        if (!DebitRegisterStatus)
                                            response.debitMID = "Failed";
                                        else
                                            response.debitMID = "Success";
                                        debitStatus = true;
                                    }
                                }
                                if (!string.IsNullOrEmpty(CreditTerminalID) & creditStatus)
                                {
                                    var userFirstdataMID = new UserFirstdata();
                                    userFirstdataMID.UserID = objMerchant.UserID;
                                    userFirstdataMID.MerchantID = objMerchant.CMerchantId;
                                    userFirstdataMID.TerminalID = objMerchant.CTerminalId;
                                    userFirstdataMID.FirstDataId = CreditFirstdataId;
                                    userFirstdataMID.CreatedOn = DateTime.Now;
                                    userFirstdataMID.CreatedBy = objMerchant.ModifiedBy;
                                    db.UserFirstdata.Add(userFirstdataMID);

                                    var firstDataDatawire = new FirstDataDatawire();
                                    firstDataDatawire.FirstDataId = CreditFirstdataId;
                                    firstDataDatawire.DatawireId = CreditTerminalID;
                                    firstDataDatawire.CreatedOn = DateTime.Now;
                                    firstDataDatawire.CreatedBy = objMerchant.ModifiedBy;
                                    db.FirstDataDatawire.Add(firstDataDatawire);
                                }

                                if (!string.IsNullOrEmpty(DebitTerminalId) & debitStatus)
                                {
                                    var userFirstdataMID = new UserFirstdata();
                                    userFirstdataMID.UserID = objMerchant.UserID;
                                    userFirstdataMID.MerchantID = objMerchant.DMerchantId;
                                    userFirstdataMID.TerminalID = objMerchant.DTerminalId;
                                    userFirstdataMID.FirstDataId = DebitFirstdataId;
                                    userFirstdataMID.CreatedOn = DateTime.Now;
                                    userFirstdataMID.CreatedBy = objMerchant.ModifiedBy;
                                    db.UserFirstdata.Add(userFirstdataMID);

                                    var firstDataDatawire = new FirstDataDatawire();
                                    firstDataDatawire.FirstDataId = DebitFirstdataId;
                                    firstDataDatawire.DatawireId = DebitTerminalId;
                                    firstDataDatawire.CreatedOn = DateTime.Now;
                                    firstDataDatawire.CreatedBy = objMerchant.ModifiedBy;
                                    db.FirstDataDatawire.Add(firstDataDatawire);
                                }
                                db.SaveChanges();


                                TelnoTorInfo telnoTorObj = db.TelnoTorInfo.Where(x => x.UserID == objMerchant.UserID).SingleOrDefault();
                                telnoTorObj.ControlNumber = objMerchant.ControlNumber;
                                telnoTorObj.InstitutionNumber = objMerchant.InstitutionNumber;
                                telnoTorObj.MerchantCity = objMerchant.MerachantCity;
                                telnoTorObj.MerchantName = objMerchant.MerachantName;
                                telnoTorObj.MerchantNumber = objMerchant.MerachantNumber;
                                telnoTorObj.MerchantZip = objMerchant.MerchantZipCode;
                                telnoTorObj.UserID = objMerchant.UserID;
                                telnoTorObj.MerchantState = objMerchant.Merachantstate;
                                telnoTorObj.MerchantTaxID = objMerchant.MerachantTaxId;
                                var UserModelObj = db.User.Where(x => x.UserId == objMerchant.UserID).SingleOrDefault();
                                telnoTorObj.ELVIBEXMerchantCategoryCode = objMerchant.ELVIBEXMerchantCategoryCode;
                                telnoTorObj.ELVIBEXMerchantCategoryIndustry = objMerchant.ELVIBEXMerchantCategoryIndustry;
                                telnoTorObj.ELVIBEX_OptBlue_Region = objMerchant.ELVIBEX_OptBlue_Region;
                                telnoTorObj.ELVIBEX_Seller_ID = objMerchant.ELVIBEX_Seller_ID;
                                telnoTorObj.Is_ELVIBEX_OptBlue = objMerchant.Is_ELVIBEX_OptBlue;
                                telnoTorObj.Is_ELVIBEX_Processor = objMerchant.Is_ELVIBEX_Processor;
                                telnoTorObj.Merchant_Industry_SE_Number = objMerchant.Merchant_Industry_SE_Number;
                                telnoTorObj.Merchant_SE_Number = objMerchant.Merchant_SE_Number;
                                telnoTorObj.ELVIBEXDirectTransactionAmount = objMerchant.ELVIBEXDirectTransactionAmount;
                                telnoTorObj.ELVIBEX_Terminal_ID = UserModelObj.CreditTerminalID;
                                telnoTorObj.PFAC_MID = objMerchant.PFAC_MID;
                                telnoTorObj.FormatCode = objMerchant.FormatCode;
                                db.SaveChanges();

                                UserModelObj.FirstName = objMerchant.FirstName;
                                UserModelObj.MiddleName = objMerchant.MiddleName;
                                UserModelObj.LastName = objMerchant.LastName;
                                UserModelObj.Address = objMerchant.Address;
                                UserModelObj.EmailId = objMerchant.EmailID;
                                UserModelObj.IsBarred = objMerchant.IsBarred;
                                UserModelObj.ModifiedOn = DateTime.Now;
                                UserModelObj.ModifiedBy = objMerchant.ModifiedBy;

                                if (!string.IsNullOrEmpty(CreditTerminalID) & creditStatus)
                                {
                                    UserModelObj.CreditMerchantID = objMerchant.CMerchantId;
                                    UserModelObj.CreditTerminalID = objMerchant.CTerminalId;
                                }

                                if (!string.IsNullOrEmpty(DebitTerminalId) & debitStatus)
                                {
                                    UserModelObj.DebitMerchantID = objMerchant.DMerchantId;
                                    UserModelObj.DebitTerminalID = objMerchant.DTerminalId;
                                }
                                if (objMerchant.UseSameMIDTID && debitStatus)
                                {
                                    UserModelObj.DebitMerchantID = objMerchant.DMerchantId;
                                    UserModelObj.DebitTerminalID = objMerchant.DTerminalId;
                                }
                                UserModelObj.IsActive = objMerchant.IsActive;
                                UserModelObj.MerchantCategoryCode = objMerchant.MerchantCategoryCode;
                                UserModelObj.MerchantZipCode = objMerchant.MerchantZipCode;
                                UserModelObj.CountryCode = objMerchant.CountryCode;
                                UserModelObj.CurrencyCode = objMerchant.CurrencyCode;
                                UserModelObj.CustomerNumber = objMerchant.CustomerNumber;
                                UserModelObj.EcomUrl = objMerchant.EcomUrl;
                                UserModelObj.LaneNumber = objMerchant.LaneNumber;
                                UserModelObj.IsTaxesEnables = objMerchant.IsTaxesEnable;
                                UserModelObj.SaleTax = objMerchant.SaleTax;
                                UserModelObj.MunicipalTaxs = objMerchant.MunicipalTax;
                                UserModelObj.ReducedStateTax = objMerchant.ReducedStateTax;
                                UserModelObj.IsReducedStateTax = objMerchant.IsReducedStateTax;
                                UserModelObj.IsTaxAutoCalculate = objMerchant.IsTaxAutoCalculate;
                                UserModelObj.IsServiceTax = objMerchant.IsServiceTax;
                                UserModelObj.ServiceTax = objMerchant.ServiceTax;
                                UserModelObj.IsPartialAuth = objMerchant.IspartialAuth;
                                UserModelObj.IsAllowLotoGeneration = objMerchant.IsAllowLotoGeneration;
                                UserModelObj.PhoneNumber = objMerchant.Phonenumber;
                                UserModelObj.DateOfBirth = objMerchant.PrimaryOfficerDOB;

                                if (!string.IsNullOrEmpty(objMerchant.Base64BackgroundImage))
                                {
                                    var saveImage = new SaveBackgroundImage();
                                    UserModelObj.BackgroundImagePath = saveImage.UploadMerchantBackGroundImage(objMerchant.Base64BackgroundImage, UserModelObj.BackgroundImagePath);
                                }

                                db.SaveChanges();

                                //Update User Permission Setting Info
                                ErrorLogging.LogInfo("User Permission Setting Saving");
                                SaveUserPermissionSetting(db, objMerchant, UserModelObj.CreditMerchantID, UserModelObj.CreditTerminalID);

                                //Update User MCC Info

                                ErrorLogging.LogInfo("MCC Information Saving");
                                SaveMCCInfo(db, objMerchant);

                                ACHProcessing objACHProfitStarRequest = new ACHProcessing();
                                objACHProfitStarRequest.SaveACHProfitStarDetail(objMerchant.ProfitStarModel);
                                if (objMerchant.Is_ELVIBEX_OptBlue)
                                {
                                    objMerchant.VelteLioMerchantRegistration.ELVIBEXOptbluePricingModel.ElvibexTerminalID = UserModelObj.CreditTerminalID;
                                    VelteLioMerchantProcessing GlobalMerchant = new VelteLioMerchantProcessing();
                                    GlobalMerchant.SaveGlobalSponserMerchantDetail(objMerchant.VelteLioMerchantRegistration);
                                }
                                response.UserId = objMerchant.UserID;
                                response.Status = "Successfull";
                                if (string.IsNullOrEmpty(DebitTerminalId) & debitStatus)
                                {
                                    response.Status = "Failed";
                                }
                                if (string.IsNullOrEmpty(CreditTerminalID) & creditStatus)
                                {
                                    response.Status = "Failed";
                                }

                            }
                            else if (objMerchant.Action.Equals(Constants.MercchantUpdate.Register.ToString().ToLower()))
                            {
                                string CreditTerminalID = "00011022518647916828";
                                string DebitTerminalId = "00011030252871604574";
                                if (!string.IsNullOrEmpty(CreditTerminalID) && !string.IsNullOrEmpty(DebitTerminalId))
                                {
                                    TelnoTorInfo telnoTorObj = db.TelnoTorInfo.Where(x => x.UserID == objMerchant.UserID).SingleOrDefault();
                                    telnoTorObj.ControlNumber = objMerchant.ControlNumber;
                                    telnoTorObj.InstitutionNumber = objMerchant.InstitutionNumber;
                                    telnoTorObj.MerchantCity = objMerchant.MerachantCity;
                                    telnoTorObj.MerchantName = objMerchant.MerachantName;
                                    telnoTorObj.MerchantNumber = objMerchant.MerachantNumber;
                                    telnoTorObj.MerchantZip = objMerchant.MerchantZipCode;
                                    telnoTorObj.UserID = objMerchant.UserID;
                                    telnoTorObj.MerchantState = objMerchant.Merachantstate;
                                    db.SaveChanges();

                                  
                                    telnoTorObj.ELVIBEXMerchantCategoryCode = objMerchant.ELVIBEXMerchantCategoryCode;
                                    telnoTorObj.ELVIBEXMerchantCategoryIndustry = objMerchant.ELVIBEXMerchantCategoryIndustry;
                                    telnoTorObj.ELVIBEX_OptBlue_Region = objMerchant.ELVIBEX_OptBlue_Region;
                                    telnoTorObj.ELVIBEX_Seller_ID = objMerchant.ELVIBEX_Seller_ID;
                                    telnoTorObj.Is_ELVIBEX_OptBlue = objMerchant.Is_ELVIBEX_OptBlue;
                                    telnoTorObj.Is_ELVIBEX_Processor = objMerchant.Is_ELVIBEX_Processor;
                                    telnoTorObj.Merchant_Industry_SE_Number = objMerchant.Merchant_Industry_SE_Number;
                                    telnoTorObj.Merchant_SE_Number = objMerchant.Merchant_SE_Number;
                                    telnoTorObj.ELVIBEXDirectTransactionAmount = objMerchant.ELVIBEXDirectTransactionAmount;
                                    telnoTorObj.PFAC_MID = objMerchant.PFAC_MID;
                                    telnoTorObj.FormatCode = objMerchant.FormatCode;

                                    var UserModelObj = db.User.Where(x => x.UserId == objMerchant.UserID).SingleOrDefault();
                                    UserModelObj.FirstName = objMerchant.FirstName;
                                    UserModelObj.MiddleName = objMerchant.MiddleName;
                                    UserModelObj.LastName = objMerchant.LastName;
                                    UserModelObj.Address = objMerchant.Address;
                                    UserModelObj.EmailId = objMerchant.EmailID;
                                    UserModelObj.CreatedOn = DateTime.Now;
                                    UserModelObj.CreatedBy = Environment.MachineName;
                                    UserModelObj.CreditMerchantID = objMerchant.CMerchantId;
                                    UserModelObj.CreditTerminalID = objMerchant.CTerminalId;
                                    UserModelObj.DebitMerchantID = objMerchant.DMerchantId;
                                    UserModelObj.DebitTerminalID = objMerchant.DTerminalId;
                                    UserModelObj.IsActive = objMerchant.IsActive;
                                    UserModelObj.MerchantCategoryCode = objMerchant.MerchantCategoryCode;
                                    UserModelObj.MerchantZipCode = objMerchant.MerchantZipCode;
                                    UserModelObj.CountryCode = objMerchant.CountryCode;
                                    UserModelObj.CurrencyCode = objMerchant.CurrencyCode;
                                    UserModelObj.CustomerNumber = objMerchant.CustomerNumber;
                                    UserModelObj.EcomUrl = objMerchant.EcomUrl;
                                    UserModelObj.LaneNumber = objMerchant.LaneNumber;
                                    UserModelObj.IsBarred = objMerchant.IsBarred;
                                    db.SaveChanges();

                                    var userFirstdataMID = new UserFirstdata();
                                    if (!string.IsNullOrEmpty(objMerchant.CMerchantId) && !string.IsNullOrEmpty(objMerchant.CTerminalId))
                                    {
                                        userFirstdataMID.UserID = objMerchant.UserID;
                                        userFirstdataMID.MerchantID = objMerchant.CMerchantId;
                                        userFirstdataMID.TerminalID = objMerchant.CTerminalId;
                                        userFirstdataMID.FirstDataId = objMerchant.CMerchantId + objMerchant.CTerminalId;
                                        db.UserFirstdata.Add(userFirstdataMID);
                                    }
                                    db.SaveChanges();

                                    ACHProcessing objACHProfitStarRequest = new ACHProcessing();
                                    objACHProfitStarRequest.SaveACHProfitStarDetail(objMerchant.ProfitStarModel);

                                    VelteLioMerchantProcessing GlobalMerchant = new VelteLioMerchantProcessing();
                                    GlobalMerchant.SaveGlobalSponserMerchantDetail(objMerchant.VelteLioMerchantRegistration);

                                    response.UserId = objMerchant.UserID;
                                    response.Status = "Successfull";
                                }

                            }
                            else if(objMerchant.Action.Equals(Constants.Update.CheckMID.ToString()))
                            {
                               
                                var cMid = db.UserFirstdata.Where(x=>x.MerchantID == objMerchant.CMerchantId && x.TerminalID == objMerchant.CTerminalId && x.UserID != objMerchant.UserID).Count(); // match with other user merchant id
                                var uMid = db.UserFirstdata.Where(x => x.MerchantID == objMerchant.CMerchantId && x.TerminalID == objMerchant.CTerminalId && x.UserID == objMerchant.UserID).Count(); // its same user merchant id
                                if(cMid == 1 && uMid == 0) // MId already exist other user
                                {
                                    response.Status = Constants.MercchantUpdate.Error.ToString().ToLower();
                                }
                                else if(uMid == 0 && cMid == 0) // MId not exist // Register
                                {
                                    response.Status = Constants.MercchantUpdate.Register.ToString().ToLower();
                                }
                                else if(uMid == 1 && cMid == 0) // . MId exist same user // update
                                {
                                    response.Status = Constants.MercchantUpdate.Update.ToString().ToLower();
                                }                                
                            }
                            transaction.Commit();
                        }
                        catch 
                        {
                            transaction.Rollback();
                            response.Status = "Failed";
                        }
                    }
                }
            }
            catch
            {
                response.Status = "Failed";
            }
            Response = GenericHandler.SerializeToXml<RegistrationResponse>(response);
            return Response;
        }






        /// <summary>
        /// This method is used to serialize list
        /// </summary>
        /// <typeparam name="T"> Type of Object.</typeparam>
        /// <param name="emps"> List of object of type T</param>
        /// <returns>
        ///   String Value
        /// </returns>
        public string XmlSerialize<T>(List<T> emps)
        {
            //Created new object
            var xml = string.Empty;
            System.IO.StringWriter srt = new System.IO.StringWriter();
            try
            {
                //Serialize the object to xml
                XmlSerializer xsEmp = new XmlSerializer(emps.GetType());
                xsEmp.Serialize(srt, emps);
                xsEmp = null;

                xml = srt.ToString();
            }
            catch (Exception ex)
            {
                //Log the error.
                ErrorLogging.LogError(ex);
            }

            finally
            {
                srt.Dispose();
            }
            return xml;

        }

        /// <summary>
        /// This method is used to deserialize the xml to list of object
        /// </summary>
        /// <typeparam name="T"> Type of Object.</typeparam>
        /// <param name="data"> serialized string</param>
        /// <returns>
        ///    List of Object of type T
        /// </returns>
        public List<T> XmlDeserialize<T>(string data)
        {
            Object EmployeeList = null;
            System.IO.TextReader reader = new System.IO.StringReader(data);
            try
            {
                //Deserialize the string to object.
                XmlSerializer xs = new XmlSerializer(typeof(List<T>));
                EmployeeList = xs.Deserialize(reader);
            }
            catch (Exception ex)
            {
                //Log the error.
                ErrorLogging.LogError(ex);
            }
            finally
            {
                reader.Dispose();
            }
            return (List<T>)EmployeeList;
        }




        /// <summary>
        /// This method is used to encrypt the user entered password
        /// </summary>
        /// <param name="password">User etered password</param>
        /// <returns>
        ///   string Value
        /// </returns>
        private static string GetEncryptedPassword(string password)
        {
            MD5CryptoServiceProvider md5Hasher = new MD5CryptoServiceProvider();
            byte[] hashedBytes;
            var encoder = new UTF8Encoding();
            hashedBytes = md5Hasher.ComputeHash(encoder.GetBytes(password));
            StringBuilder sbresult = new StringBuilder();

            for (int i = 0; i < hashedBytes.Length; i++)
            {
                sbresult.Append(hashedBytes[i].ToString("X2"));
            }

            md5Hasher.Dispose();

            return sbresult.ToString();
        }
        #endregion
        #region Method

        /// <summary>       
        /// Save User Permission Setting.
        /// </summary>
        /// <param name="db">Data context</param>
        /// <param name="objMerchant">MerchantInfromation Type Object</param>
        /// <param name="CreditMerchantID">Credit merchant id</param>
        /// <param name="CreditTerminalID">Credit terminal id</param>

        private void SaveUserPermissionSetting(EMVRestParadigmDataContext db, MerchantInfromation objMerchant, string CreditMerchantID, string CreditTerminalID)
        {
            try
            {
                var userObj = db.UserPermissionSetting.Where(x => x.MerchantId == CreditMerchantID && x.TerminalId == CreditTerminalID).FirstOrDefault();

                if (userObj != null)
                {
                    userObj.MaxAmount = objMerchant.MaxAmount;
                    userObj.ACHMaxAmount = objMerchant.ACHMaxAmount;
                    userObj.IsBelviriaGo = objMerchant.IsBelviriaGo;
                    userObj.CardType = objMerchant.CardType;
                    userObj.Discount = objMerchant.Discount;
                    userObj.VMDMaxAmount = objMerchant.VMDMaxAmount;
                    userObj.ELVIBEXOptblueMaxAmount = objMerchant.ELVIBEXOptblueMaxAmount;
                    userObj.PinDebitMaxAmount = objMerchant.PinDebitMaxAmount;
                    userObj.ACHCreditMaxAmount = objMerchant.ACHCreditMaxAmount;
                    userObj.PushToCardMaxAmount = objMerchant.PushToCardMaxAmount ;
                }
                else
                {
                    UserPermissionSetting obj = new UserPermissionSetting()
                    {
                        MaxAmount = objMerchant.MaxAmount,
                        ACHMaxAmount = objMerchant.ACHMaxAmount,
                        IsBelviriaGo = objMerchant.IsBelviriaGo,
                        CardType = objMerchant.CardType,
                        Discount = objMerchant.Discount,
                        VMDMaxAmount = objMerchant.VMDMaxAmount,
                        ELVIBEXOptblueMaxAmount = objMerchant.ELVIBEXOptblueMaxAmount,
                        PinDebitMaxAmount = objMerchant.PinDebitMaxAmount,
                        ACHCreditMaxAmount = objMerchant.ACHCreditMaxAmount,
                        PushToCardMaxAmount = objMerchant.PushToCardMaxAmount,

                        MerchantId = CreditMerchantID,
                        TerminalId =  CreditTerminalID,
                        IsActive = true,
                        UserId = objMerchant.UserID,
                        CreatedDate = DateTime.Now,
                        CreatedBy = objMerchant.UserID,
                    };
                    db.UserPermissionSetting.Add(obj);

                }
                db.SaveChanges();
                                
                
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
        }

        /// <summary>        
        /// Save MCC Info
        /// </summary>
        /// <param name="db">Data context</param>
        /// <param name="objMerchant">MerchantInfromation Type Object</param>
        private void SaveMCCInfo(EMVRestParadigmDataContext db, MerchantInfromation objMerchant)
        {
      
            try
            {
                ErrorLogging.LogInfo("Enter SaveMCCInfo");
                var MccObj = db.MCCInfo.Where(E=>E.UserId == objMerchant.UserID && E.IsActive == true).FirstOrDefault();
                if (MccObj != null)
                {

                    MccObj.MerchantTypeId = objMerchant.MerchantTypeId;
                    MccObj.MerchantCategoryCode = objMerchant.MerchantCategoryCode;
                    MccObj.ModifiedOn = DateTime.Now;
                    MccObj.ModifiedBy = objMerchant.ModifiedBy;
                }
                else
                {
                    MCCInfo obj = new MCCInfo();
                    {
                        obj.UserId = objMerchant.UserID;
                        obj.MerchantTypeId = objMerchant.MerchantTypeId;
                        obj.MerchantCategoryCode = objMerchant.MerchantCategoryCode;
                        obj.ModifiedOn = DateTime.Now;
                        obj.IsActive = true;
                        obj.ModifiedBy = objMerchant.ModifiedBy;
                    }
                    db.MCCInfo.Add(obj);
                }
                db.SaveChanges();
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            ErrorLogging.LogInfo("Exit SaveMCCInfo");
        }

        #endregion
    }
}
