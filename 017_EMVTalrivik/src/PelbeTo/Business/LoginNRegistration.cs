/*
 * Handles merchant user login, logout, registration, password reset and merchant-profile
 * maintenance against an EMVTicketParadigmDataContext, returning each result as a string. Login
 * finds an active user by name, checks password age against the ExpiryDay app setting, compares an
 * uppercase hex MD5 digest of the entered password, records a UserLogInfo row whose id later
 * drives logout, and flattens a LoginResponse into tag/value segments joined by
 * ParadigmStaticValue.splitand. Registration and the "update" action of UpdateMerchantInformation
 * build credit and debit keys from merchant plus terminal ids, call RegisterWithDataWire only for
 * keys absent from FirstDataDatawire, and write User, MCCInfo, TelnoTorInfo, UserFirstdata and
 * FirstDataDatawire rows. Registration, reset and merchant update serialize their response objects
 * to XML, and most methods bracket their work with GenericHandler start and end traces.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using EMVTalrivik.Entities;
using PelbeTo.Entities;
using System.Xml.Serialization;
using System.IO;
using PelbeTo.Utility;
using System.Transactions;
using PelbeTo.Business; 
using System.Configuration;

namespace PelbeTo.Business
{
    public partial class LoginNRegistration
    {
        /// <summary>
        /// Produces a delimited LoginResponse string with ResponseCode 0 for no active user or
        /// wrong password, 2 for an expired password and 1 for success. Expiry is tested before the
        /// password, so an expired account gets code 2 whether or not the password matches.
        /// </summary>
        public static string UserAuthenication(LoginRequest objLogin)
        {
            StringBuilder param = new StringBuilder();
            param.Append("objLogin : "); param.Append(objLogin); param.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace("UserAuthenication", param.ToString());
            string xmlResponse = string.Empty;
            using (EMVTicketParadigmDataContext dataContext = new EMVTicketParadigmDataContext())
            {
                LoginResponse response = new LoginResponse();
                try
                {
                    // Only active rows match, so an inactive account looks the same as an unknown
                    // name. SingleOrDefault throws if two active rows share the name, which lands
                    // in the catch and yields "Login Failed.". The projection is an anonymous
                    // type, which is why UserExpiryCheck and AuthenticateUser take their user as
                    // dynamic.
                    var user = dataContext.User.Where(x => x.UserName == objLogin.UserName && x.IsActive).Select(x => new { x.UserId, x.IsActive, x.Password, x.UserName, x.IsAdmin, x.MerchantCategoryCode, x.CreatedOn, x.PasswordResetOn, x.EmailId,x.FirstName,x.LastName,x.IsFirstTimeLogin }).SingleOrDefault();
                    // No active user by that name gives code 0 with the GS_000 status, kept
                    // separate from the GS_003 status used for a wrong password.
                    if (user == null)
                    {
                        response.ResponseCode = 0;
                        response.Status = GenericHandler.GetResourceValue("GS_000");
                    }
                    else if (UserExpiryCheck(user))
                    {
                        // Reached when UserExpiryCheck returns true, meaning the password reset
                        // date is missing or older than the ExpiryDay window; the password itself
                        // is never checked on this path.
                        response.ResponseCode = 2;
                        response.Status = GenericHandler.GetResourceValue("GS_001");
                    }
                    else if (AuthenticateUser(user, objLogin))
                    {
                        // Success path. UserName is replaced by the display form "First Last"
                        // before SaveUserLoginInfo runs, so the login log stores that display name
                        // rather than the login name. LogId is 0 if that insert failed, yet the
                        // login still reports success.
                        response.ResponseCode = 1;
                        response.Status = GenericHandler.GetResourceValue("GS_002"); ;
                        response.UserId = user.UserId;
                        response.IsActive = user.IsActive;
                        response.UserName = user.FirstName + " " + user.LastName;
                        response.IsAdmin = user.IsAdmin;
                        response.LogId = SaveUserLoginInfo(response);
                        response.EmailId = user.EmailId;
                        response.IsFirstTimeLogin = user.IsFirstTimeLogin;
                    }
                    else
                    {
                        // A user row existed, was not expired, but the hashed password did not
                        // match the stored value.
                        response.ResponseCode = 0;
                        response.Status = GenericHandler.GetResourceValue("GS_003"); ;
                    }
                    // MCC is filled whenever a user row was found, so expired and wrong-password
                    // responses still carry the merchant category code.
                    if (user != null)
                        response.MCC = user.MerchantCategoryCode;
                    // The result is a tag/value string built by FormatResponse, not an XML
                    // document, despite the variable name.
                    xmlResponse = FormatResponse(response);
                    GenericHandler.CreateFunctionEndTrace("UserAuthenication");
                }
                catch (Exception ex)
                {
                    // Any exception, including a duplicate active user name, is logged and
                    // reported as code 0 with the fixed text "Login Failed.", formatted in the
                    // same ten-field layout as a normal response.
                    ErrorLogging.LogError(ex);
                    response.ResponseCode = 0;
                    response.Status = "Login Failed.";
                    xmlResponse = ErrorFormatResponse(response);                     
                }
                return xmlResponse;
            }
        }
        /// <summary>
        /// Returns true when the user's password counts as expired. ExpiryDay comes from
        /// appSettings; if it is missing or empty the limit is 0 days, so any reset more than one
        /// whole day ago counts as expired. With ExpiryDay 30, a reset 30 days and 5 hours ago
        /// gives t.Days 30 and 30 &gt; 30 is false, so not expired; at 31 days it is expired. A
        /// non-numeric ExpiryDay makes Convert.ToInt32 throw, and the catch returns false.
        /// </summary>
        private static bool UserExpiryCheck(dynamic user)
        {
            StringBuilder param = new StringBuilder();
            param.Append("user : "); param.Append(user != null ? (string)user.UserName : null); param.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace("UserExpiryCheck", param.ToString());
            bool response = false;
            try
            {
                string expiryDay = Convert.ToString(ConfigurationManager.AppSettings["ExpiryDay"]);
                int expiry = 0;
                if (!String.IsNullOrEmpty(expiryDay))
                    expiry = Convert.ToInt32(expiryDay);
                // A missing reset date marks the user expired. The catch below returns whatever
                // response already holds, so that true stands even if the later date arithmetic
                // throws.
                if (String.IsNullOrEmpty(Convert.ToString(user.PasswordResetOn)))
                    response = true;
                // TimeSpan.Days counts whole days and truncates the remainder, so 2 days 23 hours
                // counts as 2. A reset date in the future gives a negative count and never
                // expires.
                TimeSpan t = DateTime.Now.Subtract(user.PasswordResetOn);
                int UserExpiredDays = t.Days;
                if (UserExpiredDays > expiry)
                    response = true; ;
                GenericHandler.CreateFunctionEndTrace("UserExpiryCheck");
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            return response;
        }
        /// <summary>
        /// Compares the stored Password with the hex MD5 digest of the entered password after
        /// trimming, so leading and trailing spaces typed at login are ignored. string.Equals is
        /// ordinal and case-sensitive, so stored values must be the uppercase hex form
        /// GetEncryptedPassword produces. Any exception, such as a null stored password, is logged
        /// and treated as a mismatch.
        /// </summary>
        public static bool AuthenticateUser(dynamic user, LoginRequest objLogin)
        {
            StringBuilder param = new StringBuilder();
            param.Append("objLogin : "); param.Append(objLogin); param.Append(Environment.NewLine);
            param.Append("user : "); param.Append(user != null ? (string)user.UserName : null); param.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace("AuthenticateUser", param.ToString());
            bool response = false;
            try
            {
                string password = Convert.ToString(objLogin.PassWord).Trim();
                response = (user != null && user.Password.Equals(GetEncryptedPassword(password))) ? true : false;
                GenericHandler.CreateFunctionEndTrace("AuthenticateUser");
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            return response;
        }
        /// <summary>
        /// Returns true when the name is already taken, counting inactive users too, so a
        /// deactivated account still blocks reuse of its name. On a query failure it logs and
        /// returns false, which lets UserRegistration go on to register.
        /// </summary>
        private bool CheckUserNameAvailability(RegistrationRequest objRegister)
        {
            StringBuilder param = new StringBuilder();
            param.Append("objRegister : "); param.Append(objRegister); param.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace("CheckUserNameAvailability", param.ToString());
            int count = 0;
            try
            {
                using (EMVTicketParadigmDataContext dataContext = new EMVTicketParadigmDataContext())
                {
                    count = dataContext.User.Where(x => x.UserName == objRegister.UserName).Count();
                }

                GenericHandler.CreateFunctionEndTrace("CheckUserNameAvailability");
                return count > 0 ? true : false;
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex); return false;
            }
        }
        /// <summary>
        /// Builds ten "tag + value" segments in a fixed order, each followed by
        /// ParadigmStaticValue.splitand except the last. Null string fields such as Status, MCC,
        /// EmailId or UserName concatenate as empty, so the field count stays the same whatever the
        /// response holds.
        /// </summary>
        private static string FormatResponse(LoginResponse response)
        {
            StringBuilder param = new StringBuilder();
            param.Append("response : "); param.Append(response); param.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace("FormatResponse", param.ToString());

            StringBuilder data = new StringBuilder();
            data.Append(ParadigmStaticValue.ResponseTag1 + response.ResponseCode.ToString() + ParadigmStaticValue.splitand);
            data.Append(ParadigmStaticValue.ResponseTag2 + response.Status + ParadigmStaticValue.splitand);
            data.Append(ParadigmStaticValue.ResponseTag3 + response.UserId.ToString() + ParadigmStaticValue.splitand);
            data.Append(ParadigmStaticValue.ResponseTag4 + response.IsActive.ToString() + ParadigmStaticValue.splitand);
            data.Append(ParadigmStaticValue.ResponseTag5 + response.IsAdmin.ToString() + ParadigmStaticValue.splitand);
            data.Append(ParadigmStaticValue.ResponseTag6 + response.MCC + ParadigmStaticValue.splitand);
            data.Append(ParadigmStaticValue.ResponseTag7 + response.LogId.ToString() + ParadigmStaticValue.splitand);
            data.Append(ParadigmStaticValue.ResponseTag8 + response.EmailId + ParadigmStaticValue.splitand);
            data.Append(ParadigmStaticValue.ResponseTag9 + response.UserName + ParadigmStaticValue.splitand);
            data.Append(ParadigmStaticValue.ResponseTag10 + response.IsFirstTimeLogin.ToString());

            GenericHandler.CreateFunctionEndTrace("FormatResponse");
            return data.ToString();
        }
        /// <summary>
        /// Same ten-field layout as FormatResponse under a separate trace name, so a caller parses
        /// failure responses the same way; UserId, LogId and the flags stay at whatever the failed
        /// login left in the response.
        /// </summary>
        private static string ErrorFormatResponse(LoginResponse response)
        {
            StringBuilder param = new StringBuilder();
            param.Append("response : "); param.Append(response); param.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace("ErrorFormatResponse", param.ToString());

            StringBuilder data = new StringBuilder();
            data.Append(ParadigmStaticValue.ResponseTag1 + response.ResponseCode.ToString() + ParadigmStaticValue.splitand);
            data.Append(ParadigmStaticValue.ResponseTag2 + response.Status + ParadigmStaticValue.splitand);
            data.Append(ParadigmStaticValue.ResponseTag3 + response.UserId.ToString() + ParadigmStaticValue.splitand);
            data.Append(ParadigmStaticValue.ResponseTag4 + response.IsActive.ToString() + ParadigmStaticValue.splitand);
            data.Append(ParadigmStaticValue.ResponseTag5 + response.IsAdmin.ToString() + ParadigmStaticValue.splitand);
            data.Append(ParadigmStaticValue.ResponseTag6 + response.MCC + ParadigmStaticValue.splitand);
            data.Append(ParadigmStaticValue.ResponseTag7 + response.LogId.ToString() + ParadigmStaticValue.splitand);
            data.Append(ParadigmStaticValue.ResponseTag8 + response.EmailId + ParadigmStaticValue.splitand);
            data.Append(ParadigmStaticValue.ResponseTag9 + response.UserName + ParadigmStaticValue.splitand);
            data.Append(ParadigmStaticValue.ResponseTag10 + response.IsFirstTimeLogin.ToString());

            GenericHandler.CreateFunctionEndTrace("ErrorFormatResponse");
            return data.ToString();
        }
        /// <summary>
        /// Inserts a UserLogInfo row stamped with the current local time and returns its ID, read
        /// after SaveChanges once the store-generated key has been filled in. Returns 0 if the
        /// insert fails; the error is logged and not rethrown.
        /// </summary>
        private static int SaveUserLoginInfo(LoginResponse objResponse)
        {
            StringBuilder param = new StringBuilder();
            param.Append("objResponse : "); param.Append(objResponse); param.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace("SaveUserLoginInfo", param.ToString());
            int response = 0;
            using (EMVTicketParadigmDataContext dataContext = new EMVTicketParadigmDataContext())
            {
                try
                {
                    DateTime dt = DateTime.Now;
                    UserLogInfo userlog = new UserLogInfo();
                    userlog.UserId = objResponse.UserId;
                    userlog.UserName = objResponse.UserName;
                    userlog.LoginTime = dt;
                    dataContext.UserLogInfo.Add(userlog);
                    dataContext.SaveChanges();
                    response = userlog.ID;
                    GenericHandler.CreateFunctionEndTrace("SaveUserLoginInfo");
                }
                catch (Exception ex)
                {
                    ErrorLogging.LogError(ex);
                }

                return response;
            }
        }
        /// <summary>
        /// Stamps LogoutTime on the UserLogInfo row whose ID is the LogId handed out by
        /// SaveUserLoginInfo at login, and returns that ID as a string. There is no catch here, so
        /// any exception from the lookup or save reaches the caller.
        /// </summary>
        public static string SaveUserLogoutInfo(LogoutRequest objLogoutRequest)
        {
            StringBuilder param = new StringBuilder();
            param.Append("LogID : "); param.Append(objLogoutRequest.LogId); param.Append(Environment.NewLine);
            param.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace("SaveUserLogoutInfo", param.ToString());
            string response = string.Empty;
            using (EMVTicketParadigmDataContext dataContext = new EMVTicketParadigmDataContext())
            {
                UserLogInfo userlog = new UserLogInfo();
                userlog = dataContext.UserLogInfo.Where(x => x.ID == objLogoutRequest.LogId).FirstOrDefault();
                userlog.LogoutTime = DateTime.Now;
                dataContext.SaveChanges();
                response = Convert.ToString(userlog.ID);
            }
            GenericHandler.CreateFunctionEndTrace("SaveUserLogoutInfo");
            return response;
        }
        /// <summary>
        /// Registers a merchant user. An existing name ends early with UserNameExist. Otherwise
        /// credit and debit keys are registered with DataWire when not already mapped, and the user
        /// and its related rows are written only if at least one side returned a DataWire id.
        /// Finally the status is overwritten when either key was already mapped.
        /// </summary>
        public string UserRegistration(RegistrationRequest objRegister)
        {
            StringBuilder param = new StringBuilder();
            param.Append("objRegister : "); param.Append(objRegister); param.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace("UserRegistration", param.ToString());
            int userId = 0;
            RegistrationResponse regReponse = new RegistrationResponse();
            string xmlResponse = string.Empty;
            // True here means the name is taken; the response carries UserId 0 and the
            // UserNameExist status and nothing is written.
            if (CheckUserNameAvailability(objRegister))
            {
                regReponse.UserId = userId;
                regReponse.Status = GenericHandler.GetResourceValue("UserNameExist");
                xmlResponse = GenericHandler.SerializeToXml<RegistrationResponse>(regReponse);
                GenericHandler.CreateFunctionEndTrace("UserRegistration");
                return xmlResponse;
            }
            else
            {
                using (EMVTicketParadigmDataContext dataContext = new EMVTicketParadigmDataContext())
                {
                    try
                    {
                        // Each key is a plain concatenation, e.g. merchant "123" and terminal "45"
                        // give "12345". If both parts are null or empty the key is empty and that
                        // side is skipped below.
                        string CreditFirstdataId = objRegister.CreditMerchantId + objRegister.CreditTerminalId;
                        string DebitFirstdataId = objRegister.DebitMerchantId + objRegister.DebitTerminalId;

                        // Counts existing key-to-DataWire mappings. These counts decide both
                        // whether RegisterWithDataWire is called and which "already exists" status
                        // replaces the result at the end.
                        int firstdatacount = dataContext.FirstDataDatawire.Where(x => x.FirstDataId.Equals(CreditFirstdataId)).Count();
                        int firstdatacount1 = dataContext.FirstDataDatawire.Where(x => x.FirstDataId.Equals(DebitFirstdataId)).Count();


                        string credtiDW = string.Empty;
                        string debitDW = string.Empty;
                        string creditmid = string.Empty;
                        string debitmid = string.Empty;
                        ParadigmGateway.Business.DatawireHandler datawire = new ParadigmGateway.Business.DatawireHandler();


                        if (!string.IsNullOrEmpty(CreditFirstdataId))
                        {
                            // Only a key with no existing mapping is sent for registration. An
                            // already mapped key leaves credtiDW empty, so that side gets no ids
                            // or link rows for this user.
                            if (firstdatacount <= 0)
                            {
                                bool result = datawire.RegisterWithDataWire(CreditFirstdataId, out credtiDW, out creditmid);
                                regReponse.creditMid = creditmid;
                            }

                        }

                        if (!string.IsNullOrEmpty(DebitFirstdataId))
                        {


                            if (firstdatacount1 <= 0)
                            {
                                bool result = datawire.RegisterWithDataWire(DebitFirstdataId, out debitDW, out debitmid);
                                regReponse.debitMID = debitmid;
                            }

                        }


                        // The user is created only if at least one side produced a non-empty
                        // DataWire id. For example, a new credit key that registers and a debit
                        // key already mapped create the user with credit ids only, and then the
                        // final check replaces the status with DebitMIDTIDExist while UserId is
                        // still returned.
                        if (!string.IsNullOrEmpty(credtiDW) || !string.IsNullOrEmpty(debitDW))
                        {
                            User registration = new User();
                            registration.UserName = objRegister.UserName;
                            // Stored as the hex MD5 form that AuthenticateUser compares against.
                            // PasswordResetOn is set to now below so a fresh account is not
                            // immediately reported as expired by UserExpiryCheck.
                            registration.Password = GetEncryptedPassword(objRegister.Password);
                            registration.FirstName = objRegister.FirstName;
                            registration.MiddleName = objRegister.MiddleName;
                            registration.LastName = objRegister.LastName;
                            registration.Address = objRegister.Address;
                            registration.EmailId = objRegister.EmailId;
                            registration.CreatedOn = DateTime.Now;
                           registration.CreatedBy = objRegister.CreatedBy;
                            // Merchant and terminal ids are copied only for sides that actually
                            // received a DataWire id, so the user row never carries ids for an
                            // unregistered side.
                            if (!string.IsNullOrEmpty(credtiDW))
                            {
                                registration.CreditMerchantID = objRegister.CreditMerchantId;
                                registration.CreditTerminalID = objRegister.CreditTerminalId;
                            }
                            if (!string.IsNullOrEmpty(debitDW))
                            {
                                registration.DebitMerchantID = objRegister.DebitMerchantId;
                                registration.DebitTerminalID = objRegister.DebitTerminalId;
                            }
                            registration.IsActive = objRegister.IsActive;
                            registration.MerchantCategoryCode = objRegister.MerchantCategoryCode;
                            registration.MerchantZipCode = objRegister.MerchantZipCode;
                            registration.CountryCode = objRegister.CountryCode;
                            registration.CurrencyCode = objRegister.CurrencyCode;
                            registration.CustomerNumber = objRegister.CustomerNumber;
                            registration.EcomUrl = objRegister.EcomUrl;
                            registration.LaneNumber = objRegister.LaneNumber;
                            registration.IsTaxesEnables = objRegister.IsTaxesEnable;
                            registration.SaleTax = objRegister.SaleTax;
                            registration.MunicipalTaxs = objRegister.MunicipalTax;
                            registration.SellerID = objRegister.SellerID;
                            registration.PasswordResetOn = DateTime.Now;
                            registration.IsTaxAutoCalculate = objRegister.IsTaxAutoCalculate;
                            registration.IsServiceTax = objRegister.IsServiceTax;
                            registration.ServiceTax = objRegister.ServiceTax;
                            registration.IsPartialAuth = objRegister.IspartialAuth;


                            dataContext.User.Add(registration);
                            // The user must be saved before its generated UserId can be read back.
                            // The next line finds it by UserName and FirstName, which the earlier
                            // name check keeps unique.
                            dataContext.SaveChanges();
                            userId = dataContext.User.Where(a => a.UserName == objRegister.UserName && a.FirstName == objRegister.FirstName).Select(u => u.UserId).FirstOrDefault();

                            // The first MCCInfo row for the user is marked active;
                            // UpdateMerchantInformation later deactivates active rows and adds a
                            // replacement, keeping the history.
                            MCCInfo info = new MCCInfo();
                            info.UserId = userId;
                            info.MerchantTypeId = objRegister.MerchantTypeId;
                            info.MerchantCategoryCode = objRegister.MerchantCategoryCode;
                            info.ModifiedOn = DateTime.Now;
                            info.IsActive = true;
                            dataContext.MCCInfo.Add(info);
                            dataContext.SaveChanges();

                            // One TelnoTorInfo row is created per user. UpdateMerchantInformation
                            // reads it with SingleOrDefault, so a second row for the same user
                            // would make those updates throw.
                            TelnoTorInfo mid = new TelnoTorInfo();
                            mid.ControlNumber = objRegister.ControlNumber;
                            mid.InstitutionNumber = objRegister.InstitutionNumber;
                            mid.MerchantCity = objRegister.MerchantCity;
                            mid.MerchantName = objRegister.MerchantName;
                            mid.MerchantNumber = objRegister.MerchantNumber;
                            mid.MerchantTaxID = objRegister.MerchantTaxID;
                            mid.MerchantZip = objRegister.MerchantZip;
                            mid.UserID = userId;
                            mid.MerchantState = objRegister.MerchantState;
                            mid.CreatedOn = DateTime.Now;
                            // Convert.ToInt32 throws if CreatedBy is not numeric. Each SaveChanges
                            // commits on its own, so a failure here leaves the already saved User
                            // and MCCInfo rows in place while the response reports
                            // RegistrationException.
                            mid.CreatedBy = Convert.ToInt32(objRegister.CreatedBy);
                            dataContext.TelnoTorInfo.Add(mid);
                            dataContext.SaveChanges();



                            // UserFirstdata links the user to the credit key, and
                            // FirstDataDatawire records the key-to-DataWire mapping, so a later
                            // registration or update using the same key counts it and skips
                            // RegisterWithDataWire.
                            if (!string.IsNullOrEmpty(credtiDW))
                            {
                                UserFirstdata usercredit = new UserFirstdata();
                                usercredit.UserID = userId;
                                usercredit.MerchantID = objRegister.CreditMerchantId;
                                usercredit.TerminalID = objRegister.CreditTerminalId;
                                usercredit.FirstDataId = CreditFirstdataId;
                                usercredit.CreatedOn = DateTime.Now;
                                usercredit.CreatedBy = objRegister.CreatedBy;
                                dataContext.UserFirstdata.Add(usercredit);


                                FirstDataDatawire firstdatacreditdw = new FirstDataDatawire();

                                firstdatacreditdw.FirstDataId = CreditFirstdataId;
                                firstdatacreditdw.DatawireId = credtiDW;
                                firstdatacreditdw.CreatedOn = DateTime.Now;
                                firstdatacreditdw.CreatedBy = objRegister.CreatedBy;


                                dataContext.FirstDataDatawire.Add(firstdatacreditdw);
                            }


                            if (!string.IsNullOrEmpty(debitDW))
                            {
                                UserFirstdata userdebit = new UserFirstdata();
                                userdebit.UserID = userId;
                                userdebit.MerchantID = objRegister.DebitMerchantId;
                                userdebit.TerminalID = objRegister.DebitTerminalId;
                                userdebit.FirstDataId = DebitFirstdataId;
                                userdebit.CreatedOn = DateTime.Now;
                                userdebit.CreatedBy = objRegister.CreatedBy;
                                dataContext.UserFirstdata.Add(userdebit);




                                FirstDataDatawire firstdatadebitdw = new FirstDataDatawire();

                                firstdatadebitdw.FirstDataId = DebitFirstdataId;
                                firstdatadebitdw.DatawireId = debitDW;
                                firstdatadebitdw.CreatedOn = DateTime.Now;
                                firstdatadebitdw.CreatedBy = objRegister.CreatedBy;


                                dataContext.FirstDataDatawire.Add(firstdatadebitdw);
                            }
                            // One save commits the link and mapping rows queued for both sides.
                            dataContext.SaveChanges();

                            regReponse.UserId = userId;
                            regReponse.Status = GenericHandler.GetResourceValue("RegistrationSuccess");

                        }
                        else
                        {

                            // Neither side produced a DataWire id, so nothing was written for this
                            // request.
                            regReponse.Status = GenericHandler.GetResourceValue("RegistrationFailed");

                        }
                        // Runs after both outcomes and overrides the status whenever a key was
                        // already mapped; with both counts above zero the result is
                        // BothDebitCreditMIDTIDExist.
                        if ((firstdatacount > 0) & (firstdatacount1 > 0))
                            regReponse.Status = GenericHandler.GetResourceValue("BothDebitCreditMIDTIDExist");
                        else if (firstdatacount > 0)
                        {
                            regReponse.Status = GenericHandler.GetResourceValue("CreditMIDTIDExist");
                        }
                        else if (firstdatacount1 > 0)
                        {

                            regReponse.Status = GenericHandler.GetResourceValue("DebitMIDTIDExist");
                        }
                        GenericHandler.CreateFunctionEndTrace("UserRegistration");

                    }
                    catch (Exception ex)
                    {
                        ErrorLogging.LogError(ex);
                        regReponse.Status = GenericHandler.GetResourceValue("RegistrationException");
                    }
                    finally
                    {

                        // Serializing in finally builds the XML on the success, failure and
                        // exception paths alike, and the return below sends it; the end trace is
                        // written only when no exception occurred.
                        xmlResponse = GenericHandler.SerializeToXml<RegistrationResponse>(regReponse);
                    }
                    return xmlResponse;

                }
            }
        }
        /// <summary>
        /// Two modes. With an old password, the user must match name and hashed old password, and
        /// IsFirstTimeLogin is cleared. Without one, the password is reset by name alone and
        /// IsFirstTimeLogin is set. Either way PasswordResetOn is set to now, restarting the expiry
        /// window checked by UserExpiryCheck.
        /// </summary>
        public string ResetPassword(ParadigmGateway.Entities.ResetPassword objReset)
        {
            StringBuilder param = new StringBuilder();
            param.Append("UserName : "); param.Append(objReset.UserName); param.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace("ResetPassword", param.ToString());
            User objUser = new User();
            ResetPasswordResponse response = new ResetPasswordResponse();

            // Empty or null inputs become empty strings instead of being hashed, and an empty old
            // password is what selects the name-only mode below.
            string oldPassword = string.IsNullOrEmpty(objReset.OldPassword) ? string.Empty : GetEncryptedPassword(objReset.OldPassword);
            string newPassword = string.IsNullOrEmpty(objReset.NewPassword) ? string.Empty : GetEncryptedPassword(objReset.NewPassword);


            using (EMVTicketParadigmDataContext dataContext = new EMVTicketParadigmDataContext())
            {
                try
                {

                    // SingleOrDefault throws if several users share the name, which goes to the
                    // catch and is rethrown.
                    if (string.IsNullOrEmpty(oldPassword))
                        objUser = dataContext.User.Where(x => x.UserName == objReset.UserName).SingleOrDefault();
                    else
                        objUser = dataContext.User.Where(x => x.UserName == objReset.UserName && x.Password == oldPassword).SingleOrDefault();

                    // No matching user, or a wrong old password, reports both flags false and
                    // changes nothing.
                    if (objUser != null)
                    {
                        objUser.Password = newPassword;
                        objUser.PasswordResetOn = DateTime.Now;
                        if (string.IsNullOrEmpty(oldPassword))
                            objUser.IsFirstTimeLogin = true;
                        else
                            objUser.IsFirstTimeLogin = false;

                        dataContext.SaveChanges();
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
                  
                    // Rethrows as a plain Exception carrying only the message, so callers get no
                    // XML response and the original exception type and stack are not carried over.
                    throw new Exception(ex.Message);
                }

            }

            GenericHandler.CreateFunctionEndTrace("ResetPassword");
            string xmlResponse = GenericHandler.SerializeToXml<ResetPasswordResponse>(response);
            return xmlResponse;

        }
     /// <summary>
     /// Dispatches on objMerchant.Action using ordinal, case-sensitive comparison: "update" and
     /// "register" are the lowercase enum names, while the check action must equal the CheckMID
     /// enum name exactly. An action matching none leaves the response empty, and any exception,
     /// including a null Action, gives "Failed".
     /// </summary>
     public string UpdateMerchantInformation( MerchantInfromation objMerchant ) 
        {
            RegistrationResponse regReponse = new RegistrationResponse();
            string xmlResponse = string.Empty;   
            try
            {
                using (EMVTicketParadigmDataContext dataContext = new EMVTicketParadigmDataContext()) 
                {
                    if (objMerchant.Action.Equals(Constants.MercchantUpdate.Update.ToString().ToLower()))
                    {

                        // Same key scheme as UserRegistration: merchant id followed by terminal id
                        // for each of the credit and debit sides.
                        string CreditFirstdataId = objMerchant.CMerchantId + objMerchant.CTerminalId;
                        string DebitFirstdataId = objMerchant.DMerchantId + objMerchant.DTerminalId;

                        int firstdatacount = dataContext.FirstDataDatawire.Where(x => x.FirstDataId.Equals(CreditFirstdataId)).Count();
                        int firstdatacount1 = dataContext.FirstDataDatawire.Where(x => x.FirstDataId.Equals(DebitFirstdataId)).Count();

                        string credtiDW = string.Empty;
                        string debitDW = string.Empty;
                        string creditmid = string.Empty;
                        string debitmid = string.Empty;

                        // These flags record that registration was attempted during this call,
                        // separating "already mapped, not attempted" from "attempted but no
                        // DataWire id returned", which the final status check depends on.
                        bool CreditTime = false;
                        bool DebitTime = false;
                        ParadigmGateway.Business.DatawireHandler datawire = new ParadigmGateway.Business.DatawireHandler();
                        if (!string.IsNullOrEmpty(CreditFirstdataId))
                        {
                            if (firstdatacount <= 0)
                            {
                                bool result = datawire.RegisterWithDataWire(CreditFirstdataId, out credtiDW, out creditmid);
                                regReponse.creditMid = creditmid;
                                CreditTime = true;

                            }

                        }

                        if (!string.IsNullOrEmpty(DebitFirstdataId))
                        {


                            if (firstdatacount1 <= 0)
                            {
                                bool result = datawire.RegisterWithDataWire(DebitFirstdataId, out debitDW, out debitmid);
                                regReponse.debitMID = debitmid;
                                DebitTime = true;
                            }

                        }

                        // Link and mapping rows are queued only for a side that was registered in
                        // this call and returned a non-empty DataWire id.
                        if (!string.IsNullOrEmpty(credtiDW) & CreditTime)
                        {
                            UserFirstdata usercredit = new UserFirstdata();
                            usercredit.UserID = objMerchant.UserID;
                            usercredit.MerchantID = objMerchant.CMerchantId;
                            usercredit.TerminalID = objMerchant.CTerminalId;
                            usercredit.FirstDataId = CreditFirstdataId;
                            usercredit.CreatedOn = DateTime.Now;
                            usercredit.CreatedBy = Convert.ToString(objMerchant.ModifiedBy);
                            dataContext.UserFirstdata.Add(usercredit);


                            FirstDataDatawire firstdatacreditdw = new FirstDataDatawire();

                            firstdatacreditdw.FirstDataId = CreditFirstdataId;
                            firstdatacreditdw.DatawireId = credtiDW;
                            firstdatacreditdw.CreatedOn = DateTime.Now;
                            firstdatacreditdw.CreatedBy = Convert.ToString(objMerchant.ModifiedBy);


                            dataContext.FirstDataDatawire.Add(firstdatacreditdw);
                        }


                        if (!string.IsNullOrEmpty(debitDW) & DebitTime)
                        {
                            UserFirstdata userdebit = new UserFirstdata();
                            userdebit.UserID = objMerchant.UserID;
                            userdebit.MerchantID = objMerchant.DMerchantId;
                            userdebit.TerminalID = objMerchant.DTerminalId;
                            userdebit.FirstDataId = DebitFirstdataId;
                            userdebit.CreatedOn = DateTime.Now;
                            userdebit.CreatedBy = Convert.ToString(objMerchant.ModifiedBy);
                            dataContext.UserFirstdata.Add(userdebit);




                            FirstDataDatawire firstdatadebitdw = new FirstDataDatawire();

                            firstdatadebitdw.FirstDataId = DebitFirstdataId;
                            firstdatadebitdw.DatawireId = debitDW;
                            firstdatadebitdw.CreatedOn = DateTime.Now;
                            firstdatadebitdw.CreatedBy = Convert.ToString(objMerchant.ModifiedBy);


                            dataContext.FirstDataDatawire.Add(firstdatadebitdw);
                        }
                        // The link rows are committed before the profile is touched, so they
                        // remain even if a later step throws.
                        dataContext.SaveChanges();
                        User user = dataContext.User.Where(x => x.UserId == objMerchant.UserID).SingleOrDefault();
                        // SingleOrDefault returns null when the user has no TelnoTorInfo row, and
                        // the assignments below then throw into the outer catch, leaving the link
                        // rows saved above in place and reporting "Failed".
                        TelnoTorInfo info = dataContext.TelnoTorInfo.Where(x => x.UserID == objMerchant.UserID).SingleOrDefault();
                        info.ControlNumber = objMerchant.ControlNumber;
                        info.InstitutionNumber = objMerchant.InstitutionNumber;
                        info.MerchantCity = objMerchant.MerachantCity;
                        info.MerchantName = objMerchant.MerachantName;
                        info.MerchantNumber = objMerchant.MerachantNumber;
                        info.MerchantZip = objMerchant.MerchantZipCode;
                        info.UserID = objMerchant.UserID;
                       info.MerchantState = objMerchant.Merachantstate;
                        dataContext.SaveChanges();

                        // Profile fields are overwritten from the request, but merchant and
                        // terminal ids change only on sides newly registered here; otherwise the
                        // user keeps its previous ids.
                        user.FirstName = objMerchant.FirstName;
                        user.MiddleName = objMerchant.MiddleName;
                        user.LastName = objMerchant.LastName;
                        user.Address = objMerchant.Address;
                        user.EmailId = objMerchant.EmailID;
                        user.ModifiedOn = DateTime.Now;
                        user.ModifiedBy = Convert.ToString(objMerchant.ModifiedBy);
                        if (!string.IsNullOrEmpty(credtiDW) & CreditTime)
                        {
                            user.CreditMerchantID = objMerchant.CMerchantId;
                            user.CreditTerminalID = objMerchant.CTerminalId;
                        }
                        if (!string.IsNullOrEmpty(debitDW)& DebitTime)
                        {
                            user.DebitMerchantID = objMerchant.DMerchantId;
                            user.DebitTerminalID = objMerchant.DTerminalId;
                        }
                        user.IsActive = objMerchant.IsActive;
                        user.MerchantCategoryCode = objMerchant.MerchantCategoryCode;
                        user.MerchantZipCode = objMerchant.MerchantZipCode;
                        user.CountryCode = objMerchant.CountryCode;
                        user.CurrencyCode = objMerchant.CurrencyCode;
                        user.CustomerNumber = objMerchant.CustomerNumber;
                        user.EcomUrl = objMerchant.EcomUrl;
                        user.LaneNumber = objMerchant.LaneNumber;
                        user.IsTaxesEnables = objMerchant.IsTaxesEnable;
                        user.SaleTax = objMerchant.SaleTax;
                        user.MunicipalTaxs = objMerchant.MunicipalTax;
                        user.IsTaxAutoCalculate = objMerchant.IsTaxAutoCalculate;
                        user.IsServiceTax = objMerchant.IsServiceTax;
                        user.ServiceTax = objMerchant.ServiceTax;
                        user.IsPartialAuth = objMerchant.IspartialAuth;
                        dataContext.SaveChanges();

                        // Deactivates every currently active MCCInfo row for the user, then adds a
                        // new active one, so after a complete run exactly one active row reflects
                        // the submitted category code and older rows stay as history.
                        List<MCCInfo> info2 = dataContext.MCCInfo.Where(E => E.UserId == objMerchant.UserID && E.IsActive == true).ToList();
                        info2.ForEach(E => E.IsActive = false);
                        dataContext.SaveChanges();

                        MCCInfo info1 = new MCCInfo();
                        info1.UserId = objMerchant.UserID;
                        info1.MerchantTypeId = objMerchant.MerchantTypeId;
                        info1.MerchantCategoryCode = objMerchant.MerchantCategoryCode;
                        info1.ModifiedOn = DateTime.Now;
                        info1.IsActive = true;
                        info1.ModifiedBy = Convert.ToString(objMerchant.ModifiedBy);
                        dataContext.MCCInfo.Add(info1);
                        dataContext.SaveChanges();



                        // Reports "Successfull" unless a side was attempted but got no DataWire
                        // id. For example, a new credit key whose registration returns an empty id
                        // sets CreditTime, adds no credit link and leaves the credit ids
                        // unchanged, and the status becomes "Failed" even though the profile
                        // changes were already saved.
                        regReponse.UserId = objMerchant.UserID;
                        regReponse.Status = "Successfull";
                        if (string.IsNullOrEmpty(debitDW) & DebitTime)
                        {
                            regReponse.Status = "Failed";
                        }
                        if (string.IsNullOrEmpty(credtiDW) & CreditTime)
                        {
                            regReponse.Status = "Failed";
                        }
                    }
                    else  if (objMerchant.Action.Equals(Constants.MercchantUpdate.Register.ToString().ToLower())) 
                    {

                        string CreditFirstdataId = "CREDIT_FIRSTDATA_ID_PLACEHOLDER";
                        string DebitFirstdataId = "DEBIT_FIRSTDATA_ID_PLACEHOLDER";
                 
                        if (!string.IsNullOrEmpty(CreditFirstdataId) && !string.IsNullOrEmpty(DebitFirstdataId))
                        {
                            
                            // The register branch updates existing TelnoTorInfo and User rows for
                            // UserID instead of inserting them, so the user must already exist. It
                            // sets CreatedOn to now, CreatedBy to the machine name, and writes
                            // both credit and debit ids without calling RegisterWithDataWire.
                            TelnoTorInfo info = dataContext.TelnoTorInfo.Where(x => x.UserID == objMerchant.UserID).SingleOrDefault();
                            info.ControlNumber = objMerchant.ControlNumber;
                            info.InstitutionNumber = objMerchant.InstitutionNumber;
                            info.MerchantCity = objMerchant.MerachantCity;
                            info.MerchantName = objMerchant.MerachantName;
                            info.MerchantNumber = objMerchant.MerachantNumber;
                            info.MerchantZip = objMerchant.MerchantZipCode;
                            info.UserID = objMerchant.UserID;
                            info.MerchantState = objMerchant.Merachantstate;
                            dataContext.SaveChanges();


                            User user = dataContext.User.Where(x => x.UserId == objMerchant.UserID).SingleOrDefault();
                            user.FirstName = objMerchant.FirstName;
                            user.MiddleName = objMerchant.MiddleName;
                            user.LastName = objMerchant.LastName;
                            user.Address = objMerchant.Address;
                            user.EmailId = objMerchant.EmailID;
                            user.CreatedOn = DateTime.Now;
                            user.CreatedBy = Environment.MachineName;
                            user.CreditMerchantID = objMerchant.CMerchantId;
                            user.CreditTerminalID = objMerchant.CTerminalId;
                            user.DebitMerchantID = objMerchant.DMerchantId;
                            user.DebitTerminalID = objMerchant.DTerminalId;
                            user.IsActive = objMerchant.IsActive;
                            user.MerchantCategoryCode = objMerchant.MerchantCategoryCode;
                            user.MerchantZipCode = objMerchant.MerchantZipCode;
                            user.CountryCode = objMerchant.CountryCode;
                            user.CurrencyCode = objMerchant.CurrencyCode;
                            user.CustomerNumber = objMerchant.CustomerNumber;
                            user.EcomUrl = objMerchant.EcomUrl;
                            user.LaneNumber = objMerchant.LaneNumber;
                            dataContext.SaveChanges();


                           
                            // A UserFirstdata link is added only for the credit side, and only
                            // when both credit ids are present; this branch adds no debit link and
                            // no FirstDataDatawire mapping.
                            UserFirstdata firstdata = new UserFirstdata();
                            if (!string.IsNullOrEmpty(objMerchant.CMerchantId) && !string.IsNullOrEmpty(objMerchant.CTerminalId))
                            {
                                firstdata.UserID = objMerchant.UserID;
                                firstdata.MerchantID = objMerchant.CMerchantId;
                                firstdata.TerminalID = objMerchant.CTerminalId;
                              firstdata.FirstDataId = objMerchant.CMerchantId + objMerchant.CTerminalId;
                                dataContext.UserFirstdata.Add(firstdata);

                            }
                           
                           
                            dataContext.SaveChanges();

                            regReponse.UserId = objMerchant.UserID;
                            regReponse.Status = "Successfull";
                        }
                    }
                        else if (objMerchant.Action.Equals(Constants.Update.CheckMID.ToString())) 
                    {

                        // Counts UserFirstdata rows holding this credit merchant/terminal pair for
                        // other users and for this user. One other holder and none for self gives
                        // "error", none anywhere gives "register", one for self and none for
                        // others gives "update". Any other combination, such as two other holders
                        // or one on each side, leaves Status unset. "register" and "update" match
                        // the action strings the branches above accept.
                        int  countwithother = dataContext.UserFirstdata.Where(x => x.MerchantID == objMerchant.CMerchantId && x.TerminalID == objMerchant.CTerminalId && x.UserID!=objMerchant.UserID)
                            .Count();
                        int countwithself = dataContext.UserFirstdata.Where(x => x.MerchantID == objMerchant.CMerchantId && x.TerminalID == objMerchant.CTerminalId && x.UserID == objMerchant.UserID)
                           .Count();
                        if (countwithother ==1 && countwithself==0)
                        {
                            regReponse.Status = Constants.MercchantUpdate.Error.ToString().ToLower();
                        }

                        else if (countwithself==0 && countwithother==0)
                        {
                            regReponse.Status = Constants.MercchantUpdate.Register.ToString().ToLower();
                        }
                        else if (countwithself== 1 && countwithother==0)
                        {
                            regReponse.Status = Constants.MercchantUpdate.Update.ToString().ToLower();
                        }
                        



                    }
                }
            }
            catch 
            {
                // Any exception in any branch is reported as "Failed". Changes committed by
                // earlier SaveChanges calls in that branch are not undone.
                regReponse.Status = "Failed";
            }
           
            // Serialization happens on every path, so an action that matched no branch still
            // returns an XML document with default fields.
            xmlResponse = GenericHandler.SerializeToXml<RegistrationResponse>(regReponse);
            return xmlResponse;
        }

        /// <summary>
        /// The serializer is built from the list's runtime type, which is List&lt;T&gt;, and the
        /// XML is written to an in-memory string. A null list throws at GetType.
        /// </summary>
        public string XmlSerialize<T>(List<T> emps)
        {
            XmlSerializer x = new XmlSerializer(emps.GetType());
            var writer = new StringWriter();
            x.Serialize(writer, emps);
            x = null;
            string result = writer.ToString();
            writer.Dispose();
            return result;
        }
        /// <summary>
        /// Expects XML produced for List&lt;T&gt;, such as XmlSerialize output. Malformed or
        /// mismatched input makes XmlSerializer.Deserialize throw InvalidOperationException.
        /// </summary>
        public List<T> XmlDeserialize<T>(string data)
        {
            XmlSerializer x = new XmlSerializer(typeof(List<T>));
            TextReader reader = new StringReader(data);
            var result = x.Deserialize(reader) as List<T>;
            reader.Dispose();
            return result;
        }
        /// <summary>
        /// Despite the name, this computes a one-way MD5 digest, not a reversible encryption. The
        /// password's UTF-8 bytes give 16 hash bytes, each written as two uppercase hex digits via
        /// "X2" (byte 10 becomes "0A", 255 becomes "FF"), so the result is always 32 characters. A
        /// null password makes GetBytes throw.
        /// </summary>
        private static string GetEncryptedPassword(string password)
        {
            var md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
            byte[] code = md5.ComputeHash(new System.Text.UTF8Encoding().GetBytes(password));
            StringBuilder encrypPassword = new StringBuilder();
            for (int i = 0; i < code.Length; i++)
            {
                encrypPassword.Append(code[i].ToString("X2"));
            }
            md5.Dispose();
            return encrypPassword.ToString();
        }
    }
}
