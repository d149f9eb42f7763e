/*
 * Generates a six-digit one-time password for a merchant and terminal, saves it, and delivers it
 * by email and SMS. GenerateOtpTap looks up the user by credit merchant and terminal ids. It
 * writes the OTP to that user's verification row, or, when no user matches, to the merchant's
 * active mobile user details row. It then reads the OTP back from the database before sending it.
 * Mail settings are loaded into instance fields when the object is built, SetEmailConfiguration
 * copies them into a request, and SendEmail sends that request. Every code comes from
 * Get6DigitsOtp.
 */
using CashService.Entities;
using CashService.TransactionEntities;
using CashService.Utility;
using System;
using System.Linq;
using System.Web;
using System.Net.Mail;
using System.Configuration;
using System.Net;
using System.Security.Cryptography;
using TwilioMessageServices.BusinessLayer;
using log4net;

namespace CashService.Business
{
    public class GetMerchantOTPDetails
    {
        #region Email Veriables
        /// <summary>
        /// These settings are read at construction, so a changed setting is seen only by a new
        /// instance.
        /// </summary>
        string mailFrom = System.Configuration.ConfigurationManager.AppSettings["MailFrom"];
        string mailPassword = System.Configuration.ConfigurationManager.AppSettings["MailPassword"];
        string mailHost = System.Configuration.ConfigurationManager.AppSettings["MailHost"];
        string mailPort = System.Configuration.ConfigurationManager.AppSettings["MailPort"];
        string mailEnableSSL = System.Configuration.ConfigurationManager.AppSettings["MailEnableSSL"];
        #endregion

        /// <summary>
        /// Any exception escapes unchanged because the catch only rethrows. Mail failures are
        /// logged inside SendEmail instead, so they do not stop the success response.
        /// </summary>
        public GenerateOtpQuadeLioResponse GenerateOtpTap(string MerchantID, string TerminalID)
        {
            GenerateOtpQuadeLioResponse objGenerateOtpQuadeLioResponse = new GenerateOtpQuadeLioResponse();
            GenerateOTPQuadeLioResponseData objGenerateOTPQuadeLioResponseData = new GenerateOTPQuadeLioResponseData();
            string PhoneNo = string.Empty;
            SendMessageDetail messageDetail = new SendMessageDetail();
            MerchantBasicInformation objMerchantBasicInfromation = new MerchantBasicInformation();
            // Stays an empty instance when no merchant basic information row exists, because the
            // business lookup below runs only when that row is found.
            BusinessDetail objBusinessDetail = new BusinessDetail();

            // Prepared before the lookups so each branch only has to fill in the recipient.
            EmailRequest emailSetupRequest = SetEmailConfiguration();
            string OTP = string.Empty;
            string CurruntTime = string.Empty;
            try
            {
                using (CashServiceContext db = new CashServiceContext())
                {

                    // The first match on both credit ids decides the path. A found user uses
                    // MobileUserVerification; otherwise MobileUserDetails is used, matched on
                    // merchant id alone.
                    User objUserDetails = db.User.Where(x => x.CreditMerchantID == MerchantID
                        && x.CreditTerminalID == TerminalID).FirstOrDefault();

                    MobileUserVerification objMobileUserVerification = db.MobileUserVerification.Where
                    (x => x.UserId == objUserDetails.UserId).FirstOrDefault();


                    objMerchantBasicInfromation = db.MerchantBasicInformation.Where
                     (x => x.UserID == objUserDetails.UserId).FirstOrDefault();

                    if (objMerchantBasicInfromation != null)
                    {
                        objBusinessDetail = db.BusinessDetail.Where(x => x.MerchantId == objMerchantBasicInfromation.ID).FirstOrDefault();
                    }

                    if (objUserDetails != null)
                    {
                        // For an existing verification row, the OTP is replaced, the verified flag
                        // is reset and CreatedDate is restamped in UTC, so any older code is
                        // overwritten.
                        if (objMobileUserVerification != null)
                        {
                            emailSetupRequest.ToEmailId = objUserDetails.EmailId;
                            PhoneNo = objBusinessDetail.BusinessPhoneNumber;
                            objMobileUserVerification.OTP = Get6DigitsOtp();
                            objMobileUserVerification.IsOTPVerified = false;
                            objMobileUserVerification.CreatedDate = System.DateTime.UtcNow;
                            db.SaveChanges();
                            emailSetupRequest.ToEmailId = objUserDetails.EmailId;
                        }
                        else
                        {
                            // When no verification row exists yet, one is inserted with a fresh,
                            // unverified OTP. The email recipient is not set in this branch.
                            MobileUserVerification obMobileUserVerification = new MobileUserVerification();
                            obMobileUserVerification.OTP = Get6DigitsOtp();
                            obMobileUserVerification.IsOTPVerified = false;
                            obMobileUserVerification.CreatedDate = System.DateTime.UtcNow;
                            obMobileUserVerification.UserId = objUserDetails.UserId;
                            db.MobileUserVerification.Add(obMobileUserVerification);
                            db.SaveChanges();
                        }
                    }
                    else
                    {
                        // Only an active, non-deleted row is used; if there is none, nothing is
                        // saved in this branch.
                        MobileUserDetails objMobileUserDetails = db.MobileUserDetails.Where(x => x.MerchantID == MerchantID && x.IsActive == true && x.IsDeleted == false).FirstOrDefault();
                        if (!object.Equals(objMobileUserDetails, null))
                        {
                            objMobileUserDetails.OTP = Get6DigitsOtp();
                            objMobileUserDetails.IsOTPVerified = false;
                            db.SaveChanges();
                            emailSetupRequest.ToEmailId = objMobileUserDetails.EmailId;
                            // When IsPhoneAdded is true the alternate mobile number is taken;
                            // otherwise IsEmailAdded switches the email to the alternate address.
                            // IsPhoneAdded wins when both are set.
                            if (objMobileUserDetails.IsPhoneAdded == true)
                            {
                                PhoneNo = objMobileUserDetails.AlternateMobileNumber;
                            }
                            else if (objMobileUserDetails.IsEmailAdded == true)
                            {
                                emailSetupRequest.ToEmailId = objMobileUserDetails.AlternateEmailId;
                            }
                        }
                    }
                    // The OTP is re-read from the database rather than kept in memory, so the
                    // value sent is whatever the branch above saved.
                    if (!object.Equals(objUserDetails, null))
                    {
                        objMobileUserVerification = db.MobileUserVerification.Where
                        (x => x.UserId == objUserDetails.UserId).FirstOrDefault();

                        OTP = objMobileUserVerification.OTP;

                    }
                    else
                    {
                        var objMobileUserVerificationDetails = db.MobileUserDetails.Where
                        (x => x.MerchantID == MerchantID && x.IsActive == true && x.IsDeleted == false).FirstOrDefault();

                        OTP = objMobileUserVerificationDetails.OTP;
                    }
                    //=============Email===============
                    emailSetupRequest.Subject = "Login OTP";
                    if (!object.Equals(objUserDetails, null))
                    {
                        emailSetupRequest.Body = OTP + " is your One Time Password. Do not share this OTP with anyone.";
                    }
                    else
                    {
                       

                        emailSetupRequest.Body = OTP + " is your One Time Password. Do not share this OTP with anyone.";
                    }
                    emailSetupRequest.FromEmailId = mailFrom;
                    emailSetupRequest.FromPassword = mailPassword;
                    // SendEmail sends HTML mail and logs failures instead of throwing them.
                    SendEmail(emailSetupRequest, "GenerateOTP");
                    //==============SMS===================
                    if (!String.IsNullOrEmpty(objBusinessDetail.BusinessPhoneNumber))
                        messageDetail.SendTwilioMessage(objBusinessDetail.BusinessPhoneNumber, OTP +" is your One Time Password. Do not share this OTP with anyone.");
                    //========================
                    objGenerateOTPQuadeLioResponseData.IsOTPGenerated = true;
                    // Response values come from the verification row, the user's email and the
                    // business phone number, not from the alternate contacts chosen above.
                    objGenerateOTPQuadeLioResponseData.CreatedDate = Convert.ToString(objMobileUserVerification.CreatedDate);
                    objGenerateOTPQuadeLioResponseData.Email = objUserDetails.EmailId;
                    objGenerateOTPQuadeLioResponseData.PhoneNumber = objBusinessDetail.BusinessPhoneNumber;
                    objGenerateOtpQuadeLioResponse.ResponseData = objGenerateOTPQuadeLioResponseData;
                    objGenerateOtpQuadeLioResponse.Message = string.Empty;
                    
                    // The status text is looked up under the Success resource key, and CurruntTime
                    // is passed empty.
                    objGenerateOtpQuadeLioResponse.Status = GenericHandler.GetResourceValue("Success",CurruntTime);
                    objGenerateOtpQuadeLioResponse.StatusCode = MobileApp.Utility.MobileAppStaticValue.statusCodeSuccess;
                }
            }
            catch
            {
                throw;
            }
            return objGenerateOtpQuadeLioResponse;
        }

        /// <summary>
        /// A missing MailPort converts to 0. MailEnableSSL must be an integer: 1 gives true, 0
        /// gives false, and a value like true throws FormatException.
        /// </summary>
        public EmailRequest SetEmailConfiguration()
        {
            EmailRequest emailSetupRequest = new EmailRequest();
            emailSetupRequest.Host = mailHost;
            emailSetupRequest.Port = Convert.ToInt32(mailPort);
            emailSetupRequest.EnableSsl = Convert.ToBoolean(Convert.ToInt32(mailEnableSSL));
            emailSetupRequest.FromEmailId = mailFrom;
            emailSetupRequest.FromPassword = mailPassword;
            emailSetupRequest.FromEmailAddress = mailFrom;
            return emailSetupRequest;
        }
        /// <summary>
        /// Reads four bytes from a cryptographic generator as an unsigned 32-bit number, keeps the
        /// remainder modulo 1,000,000 and pads it to six digits. For example, 4,294,000,123 leaves
        /// 123, which is returned as 000123.
        /// </summary>
        public string Get6DigitsOtp()
        {
            byte[] randomBytes = new byte[4];
            using (RandomNumberGenerator generator = RandomNumberGenerator.Create())
            {
                generator.GetBytes(randomBytes);
            }
            String r = (BitConverter.ToUInt32(randomBytes, 0) % 1000000).ToString("D6");
            return r;
        }
        /// <summary>
        /// callingMethodName only labels the log lines. Errors are logged and not rethrown, so
        /// callers cannot tell whether the mail was sent.
        /// </summary>
        public void SendEmail(EmailRequest emailRequest, string callingMethodName)
        {
            try
            {
                // Sets the protocol list for all later connections in the application, not just
                // this SMTP client.
                System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Ssl3 | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                // The login name comes from the MailUserId setting and the password from the
                // request, so both must belong to one account. Credentials follows
                // UseDefaultCredentials in the initializer, so this credential is the one kept.
                System.Net.Mail.SmtpClient SmtpServer = new System.Net.Mail.SmtpClient
                {
                    Host = emailRequest.Host,
                    Port = emailRequest.Port,
                    EnableSsl = emailRequest.EnableSsl,
                    DeliveryMethod = SmtpDeliveryMethod.Network,
                    UseDefaultCredentials = true,
                    Credentials = new NetworkCredential(ConfigurationManager.AppSettings["MailUserId"], emailRequest.FromPassword)
                };
                MailMessage mail = new MailMessage(emailRequest.FromEmailAddress, emailRequest.ToEmailId);
                mail.Subject = emailRequest.Subject;
                mail.Body = emailRequest.Body;
                using (MailMessage mm = mail)
                {
                    // The body is sent as HTML here, unlike the plain-text messages in EmailSend.
                    mm.IsBodyHtml = true;
                    if (!string.IsNullOrEmpty(emailRequest.ToCCEmailId))
                    {
                        // CC and BCC take comma-separated lists, and empty entries, such as from a
                        // trailing comma, are skipped. An invalid entry makes MailAddress throw,
                        // which abandons the send and is logged.
                        string[] CCId = emailRequest.ToCCEmailId.Split(',');

                        for (int i = 0; i < CCId.Length; i++)
                        {
                            string ccEmailId = CCId[i];
                            if (!String.IsNullOrEmpty(ccEmailId))
                            {
                                mm.CC.Add(new MailAddress(CCId[i].ToString()));
                            }
                        }
                    }
                    if (!string.IsNullOrEmpty(emailRequest.ToBCCEmailId))
                    {
                        string[] BCCId = emailRequest.ToBCCEmailId.Split(',');
                        for (int i = 0; i < BCCId.Length; i++)
                        {
                            string bccEmailId = BCCId[i];
                            if (!String.IsNullOrEmpty(bccEmailId))
                            {
                                mm.Bcc.Add(new MailAddress(BCCId[i].ToString()));
                            }
                        }
                    }
                    // Logging before and after the send means a failure shows up in the log as a
                    // missing "after" line.
                    ErrorLogging.LogInfo("Called From " + callingMethodName + " Before Calling smtp Send Notification Mail To :" + emailRequest.ToEmailId);
                    ErrorLogging.LogInfo("Called From " + callingMethodName + "Before calling smtp Send Notification Mail BCC :" + emailRequest.ToBCCEmailId);
                    SmtpServer.Send(mm);
                    mm.Dispose();
                    ErrorLogging.LogInfo("Called From " + callingMethodName + "After Called smtp Sent Notification Mail To :" + emailRequest.ToEmailId);
                    ErrorLogging.LogInfo("Called From " + callingMethodName + "After called smtp Sent Notification Mail BCC :" + emailRequest.ToBCCEmailId);
                }
                SmtpServer.Dispose();
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
        }

    }
}
