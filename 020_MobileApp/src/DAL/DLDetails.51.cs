/*
 * Handles password change and reset for merchant users and their sub-users, builds the HTML emails
 * for those flows, and updates a couple of unrelated records. SavePasswordRequestChanges
 * identifies the caller as a merchant User or a MobileUserDetails sub-user, then records or
 * completes a request through a stored procedure. It then mails either a reset link or a
 * confirmation and writes the request ID into the account's Token. ResetPasswordChanges sets a
 * sub-user's password locally. For a merchant it first gets a token from GenerateNewToken, sends
 * the new password to an external service through GenericHandler.TapPasswordUpdate, and changes
 * local rows only when that call reports success. UpdatePasswordChangeTap applies a password that
 * arrives from that external side, keyed by merchant ID, while the template methods read an HTML
 * file whose path comes from app settings and fill its bracketed placeholders.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using MobileApp.Utility;
using System.Configuration;
using System.Data.Entity.Core.Objects;
using System.Web.Security;
using MobileApp.Model;
using System.Web.Script.Serialization;
using System.Net.Mail;
using System.Net.Mime;
using GiactServices;
using System.Data.Entity;
using System.Net.Http;
using Amazon.S3.Transfer;
using Amazon.S3;
using Amazon;
using Amazon.S3.Model;
using ZendeskApp;

using MobileApp.DAL;
using System.IO.Compression;
using ClosedXML.Excel;
using MobileDigitalGiftCardDetails = GiftCardTransaction.Entities.MobileDigitalGiftCardDetails;

namespace MobileApp.DAL
{
    public partial class DLDetails
    {
        #region Consumer Wallet Integration

        
        /// <summary>
        /// Records a new forget or reset password request, or completes an existing one, based on
        /// whether request.ID is empty. The Status returned by the stored procedure chooses the
        /// message and which email goes out. Any exception, including one thrown by the email
        /// helpers, is caught and returned as a failed response carrying the exception message. The
        /// final log line runs on every path.
        /// </summary>
        public ResponseForPasswordChange SavePasswordRequestChanges(RequestForPasswordChange request)
        {
            ResponseForPasswordChange response = new ResponseForPasswordChange();
            ForgetOrResetPasswordRequest forgetOrResetPasswordRequestDetail = new ForgetOrResetPasswordRequest();
            string RQBusinessName = string.Empty;
            ErrorLogging.LogInfo("Entered SubmitRequestForPasswordChange Request: User name=" + request.LoggedInUsername + ", Request Type=" + request.RequestType);
            try
            {
                using (MobileApp_Entities entities = new MobileApp_Entities())
                {
                    string username = string.Empty;
                    int UserId = 0;
                    bool isSubUser = false;
                    // A username match is accepted on any row, but an email match only on an
                    // active row. When both a User and a sub-user share the email, the User wins,
                    // because the sub-user is used only when user is null.
                    var user = entities.User.Where(x => x.UserName == request.LoggedInUsername || (x.EmailId == request.LoggedInUsername && x.IsActive == true)).FirstOrDefault();
                    var tapSubUser = entities.MobileUserDetails.Where(x => x.EmailId == request.LoggedInUsername && x.IsActive == true && x.IsDeleted == false).FirstOrDefault();
                    if (user != null)
                    {
                        UserId = user.UserId;
                        username = user.EmailId;
                    }
                    else if (tapSubUser != null)
                    {
                        UserId = tapSubUser.SubUserId;
                        username = tapSubUser.EmailId;
                        isSubUser = true;
                    }
                    // username stays empty when neither lookup matched, and that case returns the
                    // invalidUser failure without calling the stored procedure.
                    if (!String.IsNullOrEmpty(username))
                    {
                        // Only a follow-up call that carries an existing request ID also carries
                        // the new password, so the stored procedure receives the
                        // GetEncryptedPassword result and never the plain text. A first-time
                        // request with an empty ID passes NewPassword through unchanged.
                        if ((request.ID != Guid.Empty))
                        {
                            request.NewPassword = GenericHandler.GetEncryptedPassword(request.NewPassword);
                        }
                        // The stored procedure receives the user or sub-user ID together with the
                        // isSubUser flag, so the same ID column means either kind of account. Only
                        // its first result row is used.
                        forgetOrResetPasswordRequestDetail = entities.usp_SavePasswordRequestChanges(request.ID, UserId, isSubUser, request.RequestType, request.NewPassword)
                                                     .Select(x => new ForgetOrResetPasswordRequest
                                                     {
                                                         ID = x.ID,
                                                         Userid = x.Userid,
                                                         SubUserid = x.SubUserid,
                                                         IsSubUser = x.IsSubUser,
                                                         RequestType = x.RequestType,
                                                         Status = x.Status,
                                                         OldPassword = x.OldPassword,
                                                         CreateDate = x.CreateDate,
                                                         ExpiryDate = x.ExpiryDate,
                                                     }).FirstOrDefault();
                        // Only "Pending", "Completed" and "Expired" set a message. Any other
                        // status leaves Message unset, yet the response below is still marked
                        // Success.
                        switch (forgetOrResetPasswordRequestDetail.Status)
                        {
                            case "Pending":
                                response.Message = "Request Submitted";
                                break;

                            case "Completed":
                                response.Message = "Success";
                                break;

                            case "Expired":
                                response.Message = "Request Expired";
                                break;
                        }

                        // The ID returned by the procedure is copied into request before mailing,
                        // so the link and the Token below point at the row the procedure produced,
                        // not at the empty ID a new request arrives with.
                        if (forgetOrResetPasswordRequestDetail.Status == "Pending" && !String.IsNullOrEmpty(username))
                        {
                            request.ID = forgetOrResetPasswordRequestDetail.ID;
                            SendPasswordChangeMail(request, username);
                        }
                        else if (forgetOrResetPasswordRequestDetail.Status == "Completed" && !String.IsNullOrEmpty(username))
                        {
                             request.ID = forgetOrResetPasswordRequestDetail.ID;
                            SendPasswordChangeMailAfterCompleted(request, username);
                        }

                        // Update token
                        if (user != null)
                        {
                            // Token stores the request ID as a string, which lets a later call
                            // match the account to its pending request. A separate SaveChanges
                            // commits this after the stored procedure has already run.
                            user.Token = Convert.ToString(request.ID);
                            entities.SaveChanges();
                        }
                        else if (!(tapSubUser.Parent_UserId == null))
                        {
                            // A sub-user's token is written only when that sub-user has a parent
                            // user. Otherwise nothing is saved, but the response is still Success.
                            tapSubUser.Token = Convert.ToString(request.ID);
                            entities.SaveChanges();
                        }

                        // RQBusinessName is never assigned in this method, so every resource
                        // lookup here uses the empty business name.
                        response.Status = GenericHandler.GetResourceValue("Success", RQBusinessName);
                        response.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                        response.ResponseData = forgetOrResetPasswordRequestDetail;
                    }
                    else
                    {
                        response.Message = GenericHandler.GetResourceValue("invalidUser", RQBusinessName);
                        response.Status = GenericHandler.GetResourceValue("Failed", RQBusinessName);
                        response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                    }
                }
            }
            catch (Exception ex)
            {
                response.Message = ex.Message;
                response.Status = MessageLog.Failed.ToString();
                response.StatusCode = MobileAppStaticValue.statusCodeFailed;

                ErrorLogging.LogError(ex);
            }
            // The whole response, including ResponseData with its OldPassword field, is serialized
            // into the info log.
            ErrorLogging.LogInfo("Entered SubmitRequestForPasswordChange Method Response:" + new JavaScriptSerializer().Serialize(response));
            return response;
        }

        /// <summary>
        /// Sets a new password straight away, without any request ID or token check. A sub-user
        /// gets the encrypted value written to MobileUserDetails. A merchant's password is changed
        /// on the external service first, and the local User, TapMerchantDetails and
        /// MerchantBasicInformation rows follow only on success. Exceptions are caught and returned
        /// as a failed response.
        /// </summary>
        public ResetPasswordResponseChanges ResetPasswordChanges(ResetPasswordRequestChanges request)
        {
            ResetPasswordResponseChanges response = new ResetPasswordResponseChanges();
            MerchantBasicInformation merchantBasicInformation = new MerchantBasicInformation();
            MobileUserDetails subUser = new MobileUserDetails();
            ResetPasswordResponseData resetPasswordResponseData = new ResetPasswordResponseData();

            TapMerchantDetails tapUser = new TapMerchantDetails();
            TapPasswordRequest tapUserRequest = new TapPasswordRequest();

            string RQBusinessName = string.Empty;
            string newPassord = string.Empty;

            TapPasswordResponse tapUserResponse = new TapPasswordResponse();

            User userDb = new User();


            ErrorLogging.LogInfo("ResetPasswordChange Request: User name=" + request.LoggedInUsername);

            try
            {
                using (MobileApp_Entities entities = new MobileApp_Entities())
                {
                    string username = string.Empty;
                    int? Userid = 0;
                    bool? isSubUser = false;
                    var user = entities.User.Where(x => x.UserName == request.LoggedInUsername || (x.EmailId == request.LoggedInUsername && x.IsActive == true)).FirstOrDefault();
                    // Unlike SavePasswordRequestChanges, the sub-user must also belong to
                    // request.ParentUserId, so the same email under a different parent is not
                    // matched.
                    var tapSubUser = entities.MobileUserDetails.Where(x => x.EmailId == request.LoggedInUsername && x.IsActive == true && x.IsDeleted == false && x.Parent_UserId == request.ParentUserId).FirstOrDefault();
                    if (user != null)
                    {
                        // The merchant's TapMerchantDetails row is loaded early because its
                        // TapMerchantID identifies the merchant in the external request.
                        tapUser = entities.TapMerchantDetails.Where(x => x.UserID == user.UserId).FirstOrDefault();
                    }
                    if (user != null)
                    {
                        Userid = user.UserId;
                        username = user.EmailId;
                    }
                    else if (tapSubUser != null)
                    {
                        Userid = tapSubUser.SubUserId;
                        username = tapSubUser.EmailId;
                        isSubUser = true;
                    }
                    if (!String.IsNullOrEmpty(username))
                    {
                        // The plain-text password is kept in newPassord before request.NewPassword
                        // is overwritten with the GenericHandler result. The external service and
                        // the EncryptManager calls below need the plain text.
                        newPassord = request.NewPassword;
                        request.NewPassword = GenericHandler.GetEncryptedPassword(request.NewPassword);

                        bool flag2 = true;

                        // isSubUser is a bool?, so it is compared with a true local value rather
                        // than tested directly.
                        if (isSubUser == flag2)
                        {
                            // This query repeats the tapSubUser filter, so it returns the same row
                            // that was found above.
                            subUser = entities.MobileUserDetails.Where(x => x.EmailId == request.LoggedInUsername && x.IsActive == true && x.IsDeleted == false && x.Parent_UserId == request.ParentUserId).FirstOrDefault();
                            subUser.Password = request.NewPassword;
                            subUser.ModifiedOn = DateTime.Now;
                            entities.SaveChanges();
                        }
                        else
                        {
                            // Merchant password reset

                            userDb = entities.User.Where(x => x.UserId == Userid && x.IsActive == true).FirstOrDefault();

                            if (userDb != null)
                            {
                                // Genrate New Token
                                GenerateTokenDetailResponse generateTokenDetailResponse = GenerateNewToken(request.LoggedInUsername);

                                ErrorLogging.LogInfo("Generate Token Response received for: " + request.LoggedInUsername);

                                // The external password update is attempted only when
                                // GenerateNewToken returns a non-empty token.
                                if (!String.IsNullOrEmpty(generateTokenDetailResponse.ResponseData.Token))
                                {
                                    tapUserRequest.token = generateTokenDetailResponse.ResponseData.Token;
                                    tapUserRequest.merchantId = tapUser.TapMerchantID;
                                    tapUserRequest.newPassword = newPassord;
                                    // The same plain-text value is sent as both the new and the
                                    // confirm password, so the service's match check always
                                    // passes.
                                    tapUserRequest.confirmPassword = newPassord;

                                    ErrorLogging.LogInfo("ResetPasswordChange from Php Request: Merchant Id=" + tapUserRequest.merchantId);

                                    tapUserResponse = GenericHandler.TapPasswordUpdate(tapUserRequest);

                                    ErrorLogging.LogInfo("ResetPasswordChange from Php Response:" + new JavaScriptSerializer().Serialize(tapUserResponse));

                                    // Local rows are changed only when the service returns status
                                    // true and statusCode 200. Any other reply returns invalidUser
                                    // and leaves the local password as it was, so the two sides
                                    // stay consistent.
                                    if (tapUserResponse.status == true && tapUserResponse.statusCode == 200)
                                    {
                                        // User keeps two forms of the same plain text: the
                                        // GetEncryptedPassword result and the reversible
                                        // EncryptData result.
                                        userDb.Password = EncryptManager.GetEncryptedPassword(newPassord);
                                        userDb.EncryptedPassword = EncryptManager.EncryptData(newPassord);
                                        entities.SaveChanges();
                                        tapUser = entities.TapMerchantDetails.Where(x => x.UserID == Userid).FirstOrDefault();
                                        // This value is computed from request.NewPassword, which
                                        // at this point holds the
                                        // GenericHandler.GetEncryptedPassword output rather than
                                        // the plain text used for User.Password. Each SaveChanges
                                        // here commits on its own, so an exception after the first
                                        // leaves the User row already changed.
                                        tapUser.Password = EncryptManager.GetEncryptedPassword(request.NewPassword);
                                        tapUser.ModifiedDate = System.DateTime.UtcNow;
                                        entities.SaveChanges();
                                        merchantBasicInformation = entities.MerchantBasicInformation.Where(x => x.UserID == Userid).FirstOrDefault();
                                        if (merchantBasicInformation != null)
                                        {
                                            // IsPasswordReset is set only when the merchant has a
                                            // MerchantBasicInformation row. A missing row does not
                                            // change the Success outcome.
                                            merchantBasicInformation.IsPasswordReset = true;
                                            entities.SaveChanges();
                                        }
                                        resetPasswordResponseData.Username = request.LoggedInUsername;
                                        resetPasswordResponseData.IsSubUser = Convert.ToBoolean(isSubUser);
                                        // CreateDate and ExpiryDate are both stamped with the same
                                        // current UTC time.
                                        resetPasswordResponseData.CreateDate = System.DateTime.UtcNow;
                                        resetPasswordResponseData.ExpiryDate = System.DateTime.UtcNow;
                                        response.Message = GenericHandler.GetResourceValue("PasswordReset", RQBusinessName);
                                        response.Status = GenericHandler.GetResourceValue("Success", RQBusinessName);
                                        response.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                                        response.ResponseData = resetPasswordResponseData;
                                        return response;
                                    }
                                    else
                                    {
                                        response.Message = GenericHandler.GetResourceValue("invalidUser", RQBusinessName);
                                        response.Status = GenericHandler.GetResourceValue("Failed", RQBusinessName);
                                        response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                        return response;
                                    }
                                }
                            }
                            else
                            {
                                response.Message = GenericHandler.GetResourceValue("invalidUser", RQBusinessName);
                                response.Status = GenericHandler.GetResourceValue("Failed", RQBusinessName);
                                response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                return response;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                response.Message = ex.Message;
                response.Status = MessageLog.Failed.ToString();
                response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                ErrorLogging.LogError(ex);
            }
            ErrorLogging.LogInfo("Entered SubmitRequestForPasswordChange Method Response:" + new JavaScriptSerializer().Serialize(response));
            return response;
        }

        /// <summary>
        /// Applies a password pushed from the external side, keyed by TapMerchantId. It updates the
        /// linked active User and the TapMerchantDetails row in the same way as the success branch
        /// of ResetPasswordChanges, but with the plain text in both places. An empty merchant ID or
        /// an unknown one returns invalidMerchant. A merchant with no active User returns
        /// PasswordDontMatch, and no password comparison takes place.
        /// </summary>
        public UpdatePasswordChangeforTap UpdatePasswordChangeTap(UpdatePasswordRequestChangeforTap requestdata)
        {
            UpdatePasswordChangeforTap response = new UpdatePasswordChangeforTap();
            UpdatePasswordChangeforTapResponseData responseData = new UpdatePasswordChangeforTapResponseData();
            User userDetail = new User();
            TapMerchantDetails tapMerchantDetails = new TapMerchantDetails();
            string RQBusinessName = string.Empty;
            ErrorLogging.LogInfo("Entered Update Password Request for Tap: User name=" + requestdata.TapMerchantId);
            try
            {
                using (MobileApp_Entities entities = new MobileApp_Entities())
                {
                    if (!string.IsNullOrEmpty(requestdata.TapMerchantId))
                    {
                        tapMerchantDetails = entities.TapMerchantDetails.Where(x => x.TapMerchantID == requestdata.TapMerchantId).FirstOrDefault();
                        if (tapMerchantDetails != null)
                        {
                            userDetail = entities.User.Where(x => x.UserId == tapMerchantDetails.UserID && x.IsActive == true).FirstOrDefault();
                            if (userDetail != null)
                            {
                                userDetail.Password = EncryptManager.GetEncryptedPassword(requestdata.NewPassword);
                                userDetail.EncryptedPassword = EncryptManager.EncryptData(requestdata.NewPassword);
                                entities.SaveChanges();

                                tapMerchantDetails.Password = EncryptManager.GetEncryptedPassword(requestdata.NewPassword);
                                tapMerchantDetails.ModifiedDate = System.DateTime.UtcNow;
                                entities.SaveChanges();

                                // Username echoes the stored User email, while EmailId simply
                                // echoes whatever the request sent.
                                responseData.Username = userDetail.EmailId;
                                responseData.EmailId = requestdata.EmailId;

                                response.Message = GenericHandler.GetResourceValue("PasswordUpdated", RQBusinessName);
                                response.Status = GenericHandler.GetResourceValue("Success", RQBusinessName);
                                response.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                                response.ResponseData = responseData;

                            }
                            else
                            {
                                response.Message = GenericHandler.GetResourceValue("PasswordDontMatch", RQBusinessName);
                                response.Status = GenericHandler.GetResourceValue("Failed", RQBusinessName);
                                response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                            }
                        }
                        else
                        {
                            response.Message = GenericHandler.GetResourceValue("invalidMerchant", RQBusinessName);
                            response.Status = GenericHandler.GetResourceValue("Failed", RQBusinessName);
                            response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                        }
                    }
                    else
                    {
                        response.Message = GenericHandler.GetResourceValue("invalidMerchant", RQBusinessName);
                        response.Status = GenericHandler.GetResourceValue("Failed", RQBusinessName);
                        response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                    }
                    // Every non-exception path returns here, inside the using block, so the
                    // closing log line below is reached only after an exception.
                    return response;
                }
            }
            catch (Exception ex)
            {
                response.Message = ex.Message;
                response.Status = MessageLog.Failed.ToString();
                response.StatusCode = MobileAppStaticValue.statusCodeFailed;

                ErrorLogging.LogError(ex);
            }
            ErrorLogging.LogInfo("Entered SubmitRequestForPasswordChange Method Response:" + new JavaScriptSerializer().Serialize(response));
            return response;
        }

        /// <summary>
        /// Loads a reset request by its ID string. A null or empty string returns a blank object,
        /// an ID with no matching row returns null from FirstOrDefault, and a malformed string
        /// makes Guid.Parse throw a FormatException that is not caught here.
        /// </summary>
        public ForgetOrResetPasswordRequest GetPassswordChangeRequestDetail(string RequestId)
        {
            ForgetOrResetPasswordRequest request = new ForgetOrResetPasswordRequest();
            if (!string.IsNullOrEmpty(RequestId))
            {
                using (MobileApp_Entities entities = new MobileApp_Entities())
                {
                    Guid reqestID = Guid.Parse(RequestId);
                    request = entities.usp_GetResetRequestDetails(reqestID)
                                                     .Select(x => new ForgetOrResetPasswordRequest
                                                     {
                                                         ID = x.ID,
                                                         Userid = x.Userid,
                                                         Username = x.Username,
                                                         SubUserid = x.SubUserid,
                                                         IsSubUser = x.IsSubUser,
                                                         RequestType = x.RequestType,
                                                         Status = x.Status,
                                                         OldPassword = x.OldPassword,
                                                         CreateDate = x.CreateDate,
                                                         ExpiryDate = x.ExpiryDate,
                                                     }).FirstOrDefault();
                }
            }
            return request;
        }

       
        /// <summary>
        /// Sends the reset link email for a Pending request. The account owner comes from
        /// usp_MultipleMobileMerchantIdByEmailId: a sub-user resolves to its Parent_UserId and a
        /// merchant to its own UserId, and that ID is passed to SendEmail. It opens its own
        /// context, separate from the caller's. Nothing here catches exceptions, so a failure
        /// surfaces in the caller's catch block.
        /// </summary>
        public void SendPasswordChangeMail(RequestForPasswordChange request, string Emailid)
        {
            
            int? usSerID = 0;
            string MerchantEmailAddress = string.Empty;
            string MerchantBusinessName = string.Empty;
            MobileUserDetails subuser = new MobileUserDetails();
            var merchantBasicInformation = new MerchantBasicInformation();
            using (MobileApp_Entities entities = new MobileApp_Entities())
            {
                usp_MultipleMobileMerchantIdByEmailId_Result UserIdData = entities.usp_MultipleMobileMerchantIdByEmailId(request.LoggedInUsername, request.ParentUserId).FirstOrDefault();
                if (!object.Equals(UserIdData, null))
                {
                    if (UserIdData.IsSubUser == true)
                    {
                        usSerID = UserIdData.Parent_UserId;
                    }
                    else
                    {
                        usSerID = UserIdData.UserId;

                    }
                }
                // The merchant's CreatedDate is used only as the source of the year shown in the
                // template. When no MerchantBasicInformation row matches the email, the current
                // time is used instead.
                merchantBasicInformation = entities.MerchantBasicInformation.Where(x => x.EmailAddress == Emailid).FirstOrDefault();

                if (UserIdData.IsSubUser == true)
                {
                    subuser = entities.MobileUserDetails.Where(x => x.EmailId == request.LoggedInUsername).FirstOrDefault();
                    // A sub-user's display name is FirstName and LastName joined with no
                    // separator, so "Ann" and "Lee" become "AnnLee".
                    MerchantBusinessName = subuser.FirstName + subuser.LastName;
                }
                else
                {
                    MerchantBusinessName = GetMerchantBusinessName(Convert.ToInt32(usSerID), request.AppName);
                }
                // The sender settings come from the app-specific email configuration, and only the
                // recipient, subject and body are set here. A RequestType of "Reset" gives the
                // subject "Reset Password".
                EmailRequest objrequest = SetEmailConfigurationForInvoiceByAppName(request.AppName, entities);
                objrequest.ToEmailId = Emailid;
                objrequest.Subject = request.RequestType + " Password";

                string Datecreated;
                if (merchantBasicInformation != null)
                {
                    // Convert.ToString formats with the current culture, and
                    // ForgotPasswordTemplateforTap reads the value back with DateTime.Parse under
                    // the same culture, so only the year has to survive the round trip.
                    Datecreated = Convert.ToString(merchantBasicInformation.CreatedDate);
                }
                else
                {
                    Datecreated = Convert.ToString(DateTime.Now);
                }
                string messageBody = ForgotPasswordTemplateforTap(request.ID, Emailid, request.AppName, MerchantBusinessName, Datecreated);

                objrequest.Body = messageBody;
                
               
                // MerchantEmailAddress is never assigned above, so SendEmail receives an empty
                // string for it.
                SendEmail(objrequest, "SendPasswordChangeMail", request.AppName, Convert.ToInt32(usSerID), MerchantEmailAddress);
            }
        }

        /// <summary>
        /// Builds the forgot-password email body. The template file and the link setting are both
        /// chosen by a case-insensitive comparison of AppName against a single fixed value, and
        /// every other app name takes the second branch. The link is the configured prefix followed
        /// by the email, "&amp;token=" and the request GUID in its default 36-character hyphenated
        /// form, which is the same value SavePasswordRequestChanges stores as Token.
        /// </summary>
        public string ForgotPasswordTemplateforTap(Guid ID, string EmailId, string AppName, string MerchantBusinessName, string DateYear)
        {
            string Path = string.Empty;
            string ResetLink = string.Empty;
            string pempemail = string.Empty;
            // DateYear must parse under the current culture, or DateTime.Parse throws a
            // FormatException. Only its Year is kept for the [CurrentYear] placeholder.
            pempemail = Convert.ToString(DateTime.Parse(DateYear).Year);
            if (AppName.ToLower() == "quadelio")
            {
                Path = ConfigurationManager.AppSettings["QuadelioforgotPasswordTemplate"];
            }
            else
            {
                Path = ConfigurationManager.AppSettings["DratetraforgotPasswordTemplate"];
            }
            // The template path comes straight from configuration, so a missing setting or a
            // missing file throws here.
            StreamReader sr = new StreamReader(Path);
            string EmailContent = sr.ReadToEnd();
            sr.Close();
           
            if (AppName.ToLower() == "quadelio")
            {
                ResetLink = ConfigurationManager.AppSettings["ResetOrForgotPasswordLinkTap"] + EmailId + "&token=" + ID.ToString();
            }
            else
            {
                 ResetLink = ConfigurationManager.AppSettings["ResetOrForgotPasswordLink"] + EmailId + "&token=" + ID.ToString();
            }
            // The [Email] placeholder is filled with the business or display name, not with the
            // email address.
            EmailContent = EmailContent.Replace("[Email]", MerchantBusinessName);
            EmailContent = EmailContent.Replace("[ForgotPasswordURL]", ResetLink);
            EmailContent = EmailContent.Replace("[CurrentYear]", pempemail);

            return EmailContent;
        }

        /// <summary>
        /// Builds the welcome email for a new mobile user. Whether the email is flagged as already
        /// existing decides if the set-password link and its HTML row are included or blanked out.
        /// Branding placeholders are then filled from app-specific settings, chosen by the same
        /// case-insensitive AppName comparison used by ForgotPasswordTemplateforTap.
        /// </summary>
        public string UserTemplate(MobileUserDetailRequest mobileUserDetailRequest, string subjectdata, string AppRegards, string AppName, string MerchantBusinessName, string DateYear, bool Isemailalreadyexits)
        {

            string Path = string.Empty;
            if (AppName.ToLower() == "quadelio")
            {
                Path = ConfigurationManager.AppSettings["UserTemplateUSA"];
            }
            else
            {
                Path = ConfigurationManager.AppSettings["UserTemplatePRI"];
            }
            StreamReader sr = new StreamReader(Path);
            string MessageBody = sr.ReadToEnd();
            string pempemail = string.Empty;
            string DATA = string.Empty;
            string PasswordData = string.Empty;
            sr.Close();
            pempemail = Convert.ToString(DateTime.Parse(DateYear).Year);

            if (AppName.ToLower() == "quadelio")
            {
                // The link has the same shape as the forgot-password link: prefix, email,
                // "&token=" and the ID carried in the request, which is also the token the reset
                // page checks.
                PasswordData = ConfigurationManager.AppSettings["ResetOrForgotPasswordLinkTap"] + mobileUserDetailRequest.EmailId + "&token=" + mobileUserDetailRequest.ID.ToString();
            }
            else
            {
                PasswordData = ConfigurationManager.AppSettings["ResetOrForgotPasswordLink"] + mobileUserDetailRequest.EmailId + "&token=" + mobileUserDetailRequest.ID.ToString();
            }
            MessageBody = MessageBody.Replace("[EmailId]", mobileUserDetailRequest.EmailId);
            MessageBody = MessageBody.Replace("[FirstName]", mobileUserDetailRequest.FirstName);
            MessageBody = MessageBody.Replace("[LastName]", mobileUserDetailRequest.LastName);
            MessageBody = MessageBody.Replace("[MerchantBusinessName]", MerchantBusinessName);
            MessageBody = MessageBody.Replace("[DevicePIN]", mobileUserDetailRequest.DevicePIN);
            // DATA contains its own [themeColor] placeholder. It only gets filled because
            // [PasswordData] is substituted before the themeColor replacement further down, so
            // moving that replacement earlier would leave the literal placeholder in the mail.
            DATA = "<tr><td>Password: Please <a href=" + PasswordData + " style='background:[themeColor];color:white;padding:7px;'>Click Here</a> to verify your email and create your password to access your account.</p></td></tr>";
            if (!Isemailalreadyexits)
            {
                // When the flag is false, the link placeholder and the whole password row are
                // replaced with empty strings, so the mail carries no way to set a password.
                MessageBody = MessageBody.Replace("[ResetOrForgotPasswordLink]", "");
                MessageBody = MessageBody.Replace("[PasswordData]", "");

            }
            else
            {
                // Each app's template uses its own link placeholder name, so only the matching one
                // is filled.
                if (AppName.ToLower() == "quadelio")
                {
                    MessageBody = MessageBody.Replace("[ResetOrForgotPasswordLinkTap]", PasswordData);

                }
                else
                {
                    MessageBody = MessageBody.Replace("[ResetOrForgotPasswordLink]", PasswordData);

                }
                MessageBody = MessageBody.Replace("[PasswordData]", DATA);
            }
            // AppRegards and the subject text are inserted for both apps, before the app-specific
            // branding below.
            MessageBody = MessageBody.Replace("[AppRegards]", AppRegards);
           
            MessageBody = MessageBody.Replace("[SubjectData]", subjectdata);

            // Both branches fill the same set of placeholders, each from its own group of
            // app-setting keys. Adding a placeholder to a template means adding it to both
            // branches.
            if (AppName.ToLower() == "quadelio")
            {
                MessageBody = MessageBody.Replace("[logo]", ConfigurationManager.AppSettings["Tap_logo"]);
                MessageBody = MessageBody.Replace("[CurrentYear]", pempemail);
                MessageBody = MessageBody.Replace("[themeColor]", ConfigurationManager.AppSettings["Tap_themeColor"]);
                MessageBody = MessageBody.Replace("[demoUrl]", ConfigurationManager.AppSettings["Tap_demoUrl"]);
                MessageBody = MessageBody.Replace("[Company]", ConfigurationManager.AppSettings["Tap_Company"]);
                MessageBody = MessageBody.Replace("[CompanyStreet]", ConfigurationManager.AppSettings["Tap_CompanyStreet"]);
                MessageBody = MessageBody.Replace("[supportEmailFormate]", ConfigurationManager.AppSettings["supportEmailFormateTap"]);
                MessageBody = MessageBody.Replace("[CompanyCityStateZip]", ConfigurationManager.AppSettings["Tap_CompanyCityStateZip"]);
            }
            else
            {
                MessageBody = MessageBody.Replace("[logo]", ConfigurationManager.AppSettings["Belviria_logo"]);
                MessageBody = MessageBody.Replace("[CurrentYear]", pempemail);
                MessageBody = MessageBody.Replace("[themeColor]", ConfigurationManager.AppSettings["Belviria_themeColor"]);
                MessageBody = MessageBody.Replace("[demoUrl]", ConfigurationManager.AppSettings["Belviria_demoUrl"]);
                MessageBody = MessageBody.Replace("[Company]", ConfigurationManager.AppSettings["Belviria_Company"]);
                MessageBody = MessageBody.Replace("[CompanyStreet]", ConfigurationManager.AppSettings["Belviria_CompanyStreet"]);
                MessageBody = MessageBody.Replace("[supportEmailFormate]", ConfigurationManager.AppSettings["supportEmailFormateDratetra"]);
                MessageBody = MessageBody.Replace("[CompanyCityStateZip]", ConfigurationManager.AppSettings["Belviria_CompanyCityStateZip"]);

            }
            return MessageBody;
        }

        /// <summary>
        /// Stores an external object ID on the gift card row whose RequestId matches, taking the
        /// first match. It returns "Success", or the exception message on any failure, including
        /// when no row matches.
        /// </summary>
        public string UpdateGiftCardObjectId(string requestID, string objectId)
        {
            MobileDigitalGiftCardDetails giftCard;
            string result = "";
            try
            {
                using (MobileApp_Entities entities = new MobileApp_Entities())
                {
                    giftCard = entities.MobileDigitalGiftCardDetails.Where(x => x.RequestId == requestID).FirstOrDefault();
                    giftCard.GiftCardObjectId = objectId;
                    // Marking the entry Modified flags every property, so the UPDATE writes all
                    // columns of the row and not only GiftCardObjectId.
                    entities.Entry(giftCard).State = EntityState.Modified;
                    entities.SaveChanges();
                }
                result = "Success";
            }
            catch (Exception ex)
            {
                result = ex.Message;

            }
            return result;
        }

        #endregion Consumer Wallet Integration

        /// <summary>
        /// Turns a transaction type into a card label. "Credit" becomes "Sale Card", "Promotion"
        /// becomes "Promotional Card", and any other value gets " Card" appended, so "Refund"
        /// becomes "Refund Card". The comparisons are case-sensitive, so "credit" becomes "credit
        /// Card", and a null input yields " Card".
        /// </summary>
        public static string GetTransactionType(string transactionType)
        {
            try
            {
                            
                if (transactionType == "Credit")
                {
                    return "Sale Card";
                }
                if (transactionType == "Promotion")
                {
                    return "Promotional Card";
                }
                
                return transactionType + " Card";
            }
            catch
            {
                return transactionType;
            }
        }
    }
}
