/*
 * Handles the mobile sign-in flow for merchant users and their sub-users through the Entity
 * Framework context: it issues a one-time password, checks it, and issues a session token. Each
 * method opens its own MobileApp_Entities context. It looks the login up in the User table first
 * and, for the OTP steps, falls back to MobileUserDetails rows tied to a parent user. It then
 * writes the new OTP, verification flags or token back with SaveChanges. On the main-user path,
 * GenerateToken needs a MobileUserVerification row, which GenerateOTP adds when absent. Status
 * texts come from GenericHandler resources, and errors inside each method's try block are logged
 * and turned into the returned response.
 */
using ACHProfitStar;
using DigitalGiftCard;
using GiactServices;
using log4net;
using MobileApp.Model;
using MobileApp.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing.Imaging;
using System.Security.Cryptography;
using System.Data.Entity;
using System.Net.Http;
using System.Data.Entity.Validation;
using System.Web.Script.Serialization;
using System.Runtime.InteropServices;
using System.Data;
using TwilioMessageServices.BusinessLayer;
using System.Data.SqlClient;
using System.Reflection;
using BerTlv;
using ElvaDor.Utility;
using System.Web;

namespace MobileApp.DAL
{
    public partial class DLDetails
    {
        /// <summary>
        /// Issues a new GUID token when the password, after GetEncryptedPassword, matches the
        /// stored value. Sub-users (isSubUser true) are matched in MobileUserDetails by exact
        /// email, active and not deleted. Other users are matched in User by case-insensitive user
        /// name and active flag, and must also already have a MobileUserVerification row to hold
        /// the token. Every failure path sets the invalidUser message with the Failed status.
        /// </summary>
        public GenerateTokenResponse GenerateToken(string loggedInUserName, string password, bool isSubUser, int ParentUserId)
        {
            string GUID = Guid.NewGuid().ToString();
            string token = string.Empty;

            // The stored password is compared in encrypted form, so the plain password is
            // encrypted first; this call sits outside the try block, so an exception here reaches
            // the caller.
            string userPassword = GetEncryptedPassword(password);
            GenerateTokenResponse generateTokenResponse = new GenerateTokenResponse();
            string userLanguage = string.Empty;
            try
            {
                using (var db = new MobileApp_Entities())
                {
                    // When the procedure returns no row, userLanguage stays empty and the resource
                    // texts below are fetched with an empty language.
                    var objMultipleMerchant = db.usp_MultipleMobileMerchantIdByEmailId(loggedInUserName, ParentUserId).FirstOrDefault();
                    if (!object.Equals(objMultipleMerchant, null))
                    {
                        userLanguage = GetUserLanguage(Convert.ToInt32(objMultipleMerchant.UserId), Convert.ToBoolean(objMultipleMerchant.IsSubUser));
                    }

                    if (isSubUser)
                    {
                        // The email comparison here is exact, unlike the lower-cased user-name
                        // match on the main-user path below.
                        var getSubUserDetails = db.MobileUserDetails.Where(x => x.EmailId == loggedInUserName && x.Password == userPassword && x.IsActive == true && !(Convert.ToBoolean(x.IsDeleted))).FirstOrDefault();
                        if (!object.Equals(getSubUserDetails, null))
                        {
                            // The token, its UTC creation time and the active flag are set on the
                            // sub-user row, and they are persisted by the single SaveChanges after
                            // both branches.
                            token = GUID.ToString();
                            getSubUserDetails.Token = token;
                            getSubUserDetails.TokenCreatedDate = System.DateTime.UtcNow;
                            getSubUserDetails.TokenStatus = true;
                            generateTokenResponse.ResponseData.Token = token;
                            generateTokenResponse.Status = GenericHandler.GetResourceValue("Success", userLanguage);
                            generateTokenResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                        }
                        else
                        {
                            generateTokenResponse.Message = GenericHandler.GetResourceValue("invalidUser", userLanguage);
                            generateTokenResponse.Status = GenericHandler.GetResourceValue("Failed", userLanguage);
                            generateTokenResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                        }
                    }
                    else
                    {
                        var getUserDetails = db.User.Where(x => x.UserName.ToLower() == loggedInUserName.ToLower() && x.Password == userPassword && x.IsActive).FirstOrDefault();
                        if (!object.Equals(getUserDetails, null))
                        {
                            // Main users keep their token on the MobileUserVerification row, not
                            // the User row; without that row the login is reported as invalid even
                            // though the password matched.
                            var objMobileUserVerification = db.MobileUserVerification.Where(x => x.UserId == getUserDetails.UserId).FirstOrDefault();
                            if (!object.Equals(objMobileUserVerification, null))
                            {
                                token = GUID.ToString();
                                objMobileUserVerification.Token = token;
                                objMobileUserVerification.TokenCreatedDate = System.DateTime.UtcNow;
                                objMobileUserVerification.IsActiveToken = true;
                                generateTokenResponse.ResponseData.Token = token;
                                generateTokenResponse.Status = GenericHandler.GetResourceValue("Success", userLanguage);
                                generateTokenResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                            }
                            else
                            {
                                generateTokenResponse.Message = GenericHandler.GetResourceValue("invalidUser", userLanguage);
                                generateTokenResponse.Status = GenericHandler.GetResourceValue("Failed", userLanguage);
                                generateTokenResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                            }
                        }
                        else
                        {
                            generateTokenResponse.Message = GenericHandler.GetResourceValue("invalidUser", userLanguage);
                            generateTokenResponse.Status = GenericHandler.GetResourceValue("Failed", userLanguage);
                            generateTokenResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                        }
                    }

                    // One SaveChanges covers whichever entity was changed above; on the failure
                    // paths nothing was modified, so it writes nothing.
                    db.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                // Only logging happens here: the response is returned with whatever Status,
                // StatusCode and Message were set before the exception, possibly none.
                ErrorLogging.LogError(ex);
            }

            return generateTokenResponse;
        }

        /// <summary>
        /// Creates a six-digit OTP with Get6Digits, stores it with IsOTPVerified reset to false,
        /// and sends it by email, SMS or both depending on SendVia. Main users are looked up by
        /// exact EmailId and active flag. When none matches, an active, non-deleted sub-user under
        /// userLogin.ParentUserId is tried instead.
        /// </summary>
        public GenerateOTPResponse GenerateOTP(UserLoginRequest userLogin)
        {
            GenerateOTPResponse generateOTPResponse = new GenerateOTPResponse();
            GenerateOTPResponseData generateOTPResponseData = new GenerateOTPResponseData();
            MerchantBasicInformation objMerchantBasicInfromation = new MerchantBasicInformation();
            string mobileno = string.Empty;
            SendMessageDetail sendMessage = new SendMessageDetail();
            // The email settings are built before the try block, so a failure while building them
            // is not caught by this method.
            MobileApp.Model.EmailRequest userEmail = SetEmailConfiguration();
            string language = string.Empty;
            // userLogin.Language is used only for this response's status texts; the separate
            // language variable passed to SendEmail stays empty.
            string passwordResetRequestSource = (userLogin.Language != null) ? userLogin.Language : string.Empty;

            try
            {
                using (var db = new MobileApp_Entities())
                {
                    MobileUserVerification objMobileUserVerification = new MobileUserVerification();
                    var objUserDetails = db.User.Where(x => (x.EmailId == userLogin.LoggedInUserName) && x.IsActive).FirstOrDefault();
                    if (!object.Equals(objUserDetails, null))
                    {
                        objMerchantBasicInfromation = db.MerchantBasicInformation.Where(x => x.UserID == objUserDetails.UserId).FirstOrDefault();
                        if (objMerchantBasicInfromation != null)
                        {
                            var objBusinessDetails = db.BusinessDetail.Where(x => x.MerchantId == objMerchantBasicInfromation.ID).FirstOrDefault();
                        }

                        // An existing verification row is reused, so each new OTP replaces the
                        // previous one and restarts CreatedDate; without a row, a new one is added
                        // for the user.
                        objMobileUserVerification = db.MobileUserVerification.Where(x => x.UserId == objUserDetails.UserId).FirstOrDefault();
                        userEmail.ToEmailId = objUserDetails.EmailId;
                        mobileno = objUserDetails.PhoneNumber;

                        if (!object.Equals(objMobileUserVerification, null))
                        {
                            // The chained assignment stores the OTP both on the row and in
                            // userLogin.OTP, which the email and SMS texts below read.
                            userLogin.OTP = objMobileUserVerification.OTP = Get6Digits();

                            objMobileUserVerification.IsOTPVerified = false;
                            objMobileUserVerification.CreatedDate = System.DateTime.UtcNow;

                            db.SaveChanges();
                        }
                        else
                        {
                            objMobileUserVerification = new MobileUserVerification();
                            userLogin.OTP = objMobileUserVerification.OTP = Get6Digits();
                            objMobileUserVerification.IsOTPVerified = false;
                            objMobileUserVerification.CreatedDate = System.DateTime.UtcNow;
                            objMobileUserVerification.UserId = objUserDetails.UserId;

                            db.MobileUserVerification.Add(objMobileUserVerification);
                            db.SaveChanges();
                        }
                    }
                    else
                    {
                        var getSubUserDetails = db.MobileUserDetails.Where(x => x.EmailId == userLogin.LoggedInUserName && x.IsActive && x.IsDeleted == false && x.Parent_UserId == userLogin.ParentUserId).FirstOrDefault();
                        if (!object.Equals(getSubUserDetails, null))
                        {
                            userLogin.OTP = getSubUserDetails.OTP = Get6Digits();
                            getSubUserDetails.IsOTPVerified = false;

                            db.SaveChanges();

                            userEmail.ToEmailId = getSubUserDetails.EmailId;

                            // A sub-user's alternate phone takes priority: with IsPhoneAdded the
                            // SMS goes to AlternateMobileNumber while the email stays on the
                            // primary address. Only without it does IsEmailAdded redirect the
                            // email to AlternateEmailId. With neither flag set, mobileno stays
                            // empty, so no SMS is sent.
                            if (getSubUserDetails.IsPhoneAdded)
                            {
                                mobileno = getSubUserDetails.AlternateMobileNumber;
                            }
                            else if (getSubUserDetails.IsEmailAdded)
                            {
                                userEmail.ToEmailId = getSubUserDetails.AlternateEmailId;
                            }
                        }
                    }

                    // Subject and body are built after the branches so they carry whichever OTP
                    // was just generated; the sender address and password come from the class
                    // fields mailFrom and mailPassword.
                    userEmail.Subject = "Login OTP";

                    userEmail.Body = userLogin.OTP + " is your One Time Password. Do not share this OTP with anyone.";
                    userEmail.FromEmailId = mailFrom;
                    userEmail.FromPassword = mailPassword;
                    // SendVia is matched case-insensitively: "email" sends only the email, "sms"
                    // only the text message, and any other or empty value sends both. The SMS is
                    // skipped whenever no phone number was found.
                    if (!string.IsNullOrEmpty(userLogin.SendVia) && userLogin.SendVia.ToLower().Equals("email"))
                    {
                        SendEmail(userEmail, MethodBase.GetCurrentMethod().Name, userLogin.AppName, objUserDetails.UserId, language);
                    }
                    else if (!string.IsNullOrEmpty(userLogin.SendVia) && userLogin.SendVia.ToLower().Equals("sms"))
                    {
                        if (!string.IsNullOrEmpty(mobileno))
                        {
                            sendMessage.SendTwilioMessage(mobileno, userLogin.OTP + " is your One Time Password. Do not share this OTP with anyone.");
                        }
                    }
                    else
                    {
                        SendEmail(userEmail, MethodBase.GetCurrentMethod().Name, userLogin.AppName, objUserDetails.UserId, language);

                        if (!string.IsNullOrEmpty(mobileno))
                        {
                            sendMessage.SendTwilioMessage(mobileno, userLogin.OTP + " is your One Time Password. Do not share this OTP with anyone.");
                        }
                    }

                    // The response reports success once the send calls return; their results are
                    // not inspected here.
                    generateOTPResponseData.IsOTPGenerated = true;
                    generateOTPResponse.ResponseData = generateOTPResponseData;
                    generateOTPResponse.Message = string.Empty;
                    generateOTPResponse.Status = GenericHandler.GetResourceValue("Success", passwordResetRequestSource);
                    generateOTPResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                }
            }
            catch (Exception ex)
            {
                // Any failure, including one while saving or sending, yields OTPNotGenerated with
                // IsOTPGenerated false. By then the new OTP may already be saved, since
                // SaveChanges runs before sending.
                generateOTPResponse.Message = GenericHandler.GetResourceValue("OTPNotGenerated", passwordResetRequestSource);
                generateOTPResponse.Status = GenericHandler.GetResourceValue("Failed", passwordResetRequestSource);
                generateOTPResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                generateOTPResponseData.IsOTPGenerated = false;
                generateOTPResponse.ResponseData = generateOTPResponseData;
                ErrorLogging.LogError(ex);
            }

            return generateOTPResponse;
        }

        /// <summary>
        /// Checks the OTP sent by GenerateOTP. On a match it marks the OTP and the device as
        /// verified and returns the profile read by usp_GetMobileUserVerificationDetails. The
        /// country code is resolved first from the merchant row, and OTPs are compared as strings
        /// on both sides.
        /// </summary>
        public UserLoginResponse ValidateOTPLogin(UserLoginRequest userLogin)
        {
            var userLoginResponse = new UserLoginResponse();
            userLoginResponse.ResponseData = new UserLoginResponseData();
            MobileUserVerification objUserOTPDetails = new MobileUserVerification();
            MobileUserDetails getSubUserDetails = new MobileUserDetails();
            string userLanguage = (userLogin.Language != null) ? userLogin.Language : string.Empty;
            string CountryCode = string.Empty;
            try
            {
                using (var db = new MobileApp_Entities())
                {

                    var objMultipleMerchant = db.usp_MultipleMobileMerchantIdByEmailId(userLogin.LoggedInUserName, userLogin.ParentUserId).FirstOrDefault();
                    if (!object.Equals(objMultipleMerchant, null))
                    {
                        // When both ids are above zero, the parent's country code is used; for
                        // example, UserId 12 with Parent_UserId 5 takes user 5's code, while
                        // UserId 12 with Parent_UserId 0 takes user 12's.
                        if (objMultipleMerchant.UserId > 0 && objMultipleMerchant.Parent_UserId > 0)
                        {
                            CountryCode = setCountryCode(objMultipleMerchant.Parent_UserId, db);
                        }
                        else
                        {
                            CountryCode = setCountryCode(objMultipleMerchant.UserId, db);
                        }
                    }

                    // With an empty OTP, all checks are skipped and the response returns with only
                    // its empty ResponseData, with no status or message set.
                    if (userLogin.OTP.ToString().Length > 0)
                    {
                        // Main users are matched by case-insensitive EmailId. The OTP must then
                        // match that user's MobileUserVerification row, and on a match both
                        // IsOTPVerified and IsDeviceVerified are set and saved at once.
                        var objUserDetails = db.User.Where(x => x.EmailId.ToLower().Equals(userLogin.LoggedInUserName.ToLower())   && x.IsActive).FirstOrDefault();
                        if (!object.Equals(objUserDetails, null))
                        {
                            objUserOTPDetails = db.MobileUserVerification.Where(x => x.UserId == objUserDetails.UserId && x.OTP.ToString().Equals(userLogin.OTP.ToString())).FirstOrDefault();
                            if (!object.Equals(objUserOTPDetails, null))
                            {
                                objUserOTPDetails.IsOTPVerified = true;
                                objUserOTPDetails.IsDeviceVerified = true;
                                db.SaveChanges();
                            }
                            else
                            {
                                userLoginResponse.Message = GenericHandler.GetResourceValue("invalidOTPorUser", userLanguage);
                                userLoginResponse.Status = GenericHandler.GetResourceValue("Failed", userLanguage);
                                userLoginResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                            }
                        }
                        else
                        {
                            // Sub-users are tried only when no main user matched. The stored
                            // EmailId is compared with the lower-cased login, so a stored address
                            // containing capitals does not match; the parent id and the OTP must
                            // also agree.
                            getSubUserDetails = db.MobileUserDetails.Where(x => (x.EmailId.Equals(userLogin.LoggedInUserName.ToLower())) && x.IsActive && x.IsDeleted == false && x.Parent_UserId == userLogin.ParentUserId && x.OTP.ToString().Equals(userLogin.OTP.ToString())).FirstOrDefault();
                            if (!object.Equals(getSubUserDetails, null))
                            {
                                getSubUserDetails.IsOTPVerified = true;
                                getSubUserDetails.IsDeviceVerified = true;
                                db.SaveChanges();
                            }
                            else
                            {
                                userLoginResponse.Message = GenericHandler.GetResourceValue("invalidOTPorUser", userLanguage);
                                userLoginResponse.Status = GenericHandler.GetResourceValue("Failed", userLanguage);
                                userLoginResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                            }
                        }

                        // The profile is read only while objUserOTPDetails is non-null; on the
                        // main-user path, FirstOrDefault has set it to null when the OTP did not
                        // match.
                        if (!object.Equals(objUserOTPDetails, null))
                        {
                            // The procedure receives the lower-cased login, an empty second
                            // argument and the OTP, and only its first row is kept. Nullable text
                            // columns become empty strings, OTP and Token are blanked in the
                            // response, and UserName echoes the login as given.
                            userLoginResponse.ResponseData = db.usp_GetMobileUserVerificationDetails(userLogin.LoggedInUserName.ToLower(), string.Empty, userLogin.OTP).Select(x => new UserLoginResponseData
                            {
                                Address = x.Address == null ? string.Empty : x.Address,
                                EmailId = x.EmailId == null ? string.Empty : x.EmailId,
                                FirstName = x.FirstName == null ? string.Empty : x.FirstName,
                                LastName = x.LastName == null ? string.Empty : x.LastName,
                                MiddleName = x.MiddleName == null ? string.Empty : x.MiddleName,
                                MerchantId = x.CreditMerchantId == null ? string.Empty : x.CreditMerchantId,
                                UserId = x.UserId,
                                IsAdmin = Convert.ToBoolean(x.IsAdmin),
                                CountryCode = CountryCode,
                                PhoneNumber = x.PhoneNumber == null ? string.Empty : x.PhoneNumber,
                                DeviceUUID = x.DeviceUUID == null ? string.Empty : x.DeviceUUID,
                                IsOTPVerified = Convert.ToBoolean(x.IsOTPVerified),
                                Language = x.U_Language == null ? string.Empty : x.U_Language,
                                Parent_MerchantId = x.Parent_MerchantId == null ? string.Empty : x.Parent_MerchantId,
                                Parent_UserId = Convert.ToInt32(x.Parent_Userid.GetValueOrDefault()),
                                IsPinGenerate = Convert.ToBoolean(x.IsPinGenerate),
                                OTP = string.Empty,
                                Token = string.Empty,
                                IsSubUser = Convert.ToBoolean(x.IsSubUser),
                                UserName = userLogin.LoggedInUserName,
                                CompanyId = x.CompanyId,
                                EmployeeId = x.EmployeeId,
                                IsDeviceVerified = Convert.ToBoolean(x.IsDeviceVerified),
                                MerchantName = x.MerchantName,

                            }).FirstOrDefault();
                            // When the procedure returns no row, the result is reported as
                            // invalidOTPorUser; the verification flags saved above stay saved.
                            if (!object.Equals(userLoginResponse.ResponseData, null))
                            {
                                userLoginResponse.ResponseData.IsOTPValidated = true;
                                userLoginResponse.Status = GenericHandler.GetResourceValue("Success", userLanguage);
                                userLoginResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                                userLoginResponse.Message = string.Empty;
                            }
                            else
                            {
                                userLoginResponse.Message = GenericHandler.GetResourceValue("invalidOTPorUser", userLanguage);
                                userLoginResponse.Status = GenericHandler.GetResourceValue("Failed", userLanguage);
                                userLoginResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                            }
                        }
                        else
                        {
                            userLoginResponse.Message = GenericHandler.GetResourceValue("invalidOTPorUser", userLanguage);
                            userLoginResponse.Status = GenericHandler.GetResourceValue("Failed", userLanguage);
                            userLoginResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions, including one from the country-code lookup, are reported with the
                // same invalidOTPorUser message as a wrong OTP, so the caller cannot tell the two
                // apart.
                userLoginResponse.Message = GenericHandler.GetResourceValue("invalidOTPorUser", userLanguage);
                userLoginResponse.Status = GenericHandler.GetResourceValue("Failed", userLanguage);
                userLoginResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                ErrorLogging.LogError(ex);
            }

            return userLoginResponse;
        }

    }
}
