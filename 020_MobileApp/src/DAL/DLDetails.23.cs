/*
 * Provides part of the data-access class DLDetails. It sends an automated review request through
 * an external reward-program service, works out and reads invoice discounts, copies a recurring
 * schedule, sends SMTP mail and tests a merchant's category codes. The review method chains three
 * GenericHandler calls: a login that returns a token, an auth check, then a send. It stops at the
 * first failing step with a localized failure message. The discount readers and CheckIsRetail use
 * a MobileApp_Entities context passed in by the caller, who owns its lifetime, while the review
 * and schedule methods open and dispose their own. The review, schedule and mail methods log and
 * swallow exceptions, CheckIsRetail swallows them without logging, and the discount helpers
 * rethrow.
 */
using MobileApp.Model;
using MobileApp.Utility;
using System;
using System.Linq;
using System.Data.Entity;
using System.Data;
using System.Web.Script.Serialization;
using System.Data.SqlClient;
using System.Net.Mail;
using System.Net;
using System.Configuration;
using System.Net.Security;
using System.Drawing.Imaging;
using System.Web;
using Newtonsoft.Json;
using System.Net.Http;

namespace MobileApp.DAL
{
    public partial class DLDetails
    {
        /// <summary>
        /// Automated Review Message request 
        /// </summary>
        /// <param name="reviewGenerationRequest"></param>
        /// <returns></returns>
        public ReviewGenerationResponse ReviewGenerationAutomatedMessage(ReviewGenerationRequest reviewGenerationRequest)
        {
            // The response and request objects are built before the try, so the catch block and
            // the final return always have a non-null response to fill. Culture starts as "en" and
            // stays so if a failure comes before the merchant's language is read.
            TapMerchantLoginRequest tapMerchantLogin = new TapMerchantLoginRequest();
            CheckAuthRequest checkAuthRequestObj = new CheckAuthRequest();
            string culture = "en";
            TapLoginResponse tapLoginDataResponse = new TapLoginResponse();
            CheckAuthResponse checkAuthResponse = new CheckAuthResponse();
            ReviewGenerationResponse reviewGenerationResponse = new ReviewGenerationResponse();
            SendAutomatedReviewRequest sendReviewRequest = new SendAutomatedReviewRequest();
            SendReviewResponse sendReviewResponse = new SendReviewResponse();
            User user = new User();
            try
            {
                using (MobileApp_Entities dbEntities = new MobileApp_Entities())
                {
                    // The merchant row is read through a stored procedure keyed on the signed-in
                    // email and the parent id, and only its first row is used.
                    var merchantData = dbEntities.usp_MultipleMobileMerchantIdByEmailId(reviewGenerationRequest.LoggedInUserName, reviewGenerationRequest.ParentUserId).FirstOrDefault();
                    int userId;
                    // A sub-user acts for its parent, so the parent's id picks the User row whose
                    // stored password is used for the login. For example, a sub-user with UserId
                    // 42 and Parent_UserId 7 loads user 7, while a main user loads its own row.
                    if (merchantData.IsSubUser == true)
                    {
                        userId = Convert.ToInt32(merchantData.Parent_UserId);
                    }
                    else
                    {
                        userId = Convert.ToInt32(merchantData.UserId);
                    }

                    if (!Object.Equals(merchantData, null))
                    {
                        // The language is asked for with the row's own UserId and sub-user flag,
                        // not with the resolved parent id.
                        culture = GetUserLanguage(Convert.ToInt32(merchantData.UserId), Convert.ToBoolean(merchantData.IsSubUser));
                    }
                    user = dbEntities.User.Where(x => x.UserId == userId).FirstOrDefault();

                    // The decrypted password of the resolved user is paired with the signed-in
                    // email, not the resolved user's email, to log in to the reward service.
                    string decryptedPassword = EncryptManager.DecryptPassword(user.EncryptedPassword);
                    tapMerchantLogin.email = reviewGenerationRequest.LoggedInUserName;
                    tapMerchantLogin.password = decryptedPassword;
                    // Without opt-in to the reward program no external call is made, and
                    // RewardProgramNotActive is returned.
                    if (reviewGenerationRequest.IsOptinRewardProgram)
                    {
                        // This is the first external step. The login returns the merchant id and
                        // token that every later call reuses.
                        tapLoginDataResponse = GenericHandler.GetLoginDataforTap(tapMerchantLogin);
                        if (tapLoginDataResponse != null)
                        {
                            // When the login gives no merchant id, none of the branches below sets
                            // a message. The method then reaches the final return with the
                            // response as first built.
                            if (tapLoginDataResponse.data.merchant.merchant_id != null)
                            {
                                checkAuthRequestObj.merchantId = tapLoginDataResponse.data.merchant.merchant_id;
                                // The token gets a Bearer prefix, and the send request below
                                // builds it the same way again.
                                checkAuthRequestObj.token = "Bearer " + tapLoginDataResponse.data.merchant.token;

                                // This is the second step. It returns the merchant's segment count
                                // and its list of account details.
                                checkAuthResponse = GenericHandler.GetCheckAuthData(checkAuthRequestObj);
                                if (checkAuthResponse != null)
                                {
                                    // segment_sent must be above zero. Zero or less returns
                                    // segmentcountexpired before any account is examined.
                                    if (checkAuthResponse.data.merchant.segment_sent > 0)
                                    {
                                        // Accounts are taken in order, and the first one with the
                                        // automated flag off ends the method with a failure. An
                                        // account with the flag on gets a request sent, and a true
                                        // status returns success; otherwise the loop moves to the
                                        // next account. If the loop finishes, or the list is
                                        // empty, the final return hands back the unfilled
                                        // response.
                                        foreach (var merchantDetail in checkAuthResponse.data.merchantAccountDetails)
                                        {
                                            if (merchantDetail.review_sites_configuration.automated_review_request)
                                            {
                                                // The account and merchant ids come from the auth
                                                // response, not the login response, while the token
                                                // still comes from the login.
                                                sendReviewRequest.merchantAccountId = Convert.ToString(checkAuthResponse.data.merchant.sf_account_id);
                                                sendReviewRequest.merchantId = Convert.ToString(checkAuthResponse.data.merchant.merchant_id);
                                                // This branch runs only when the flag is set, so
                                                // Convert.ToString yields "True". optinDelayTime is
                                                // always the string "true".
                                                sendReviewRequest.automatedReviewRequest = Convert.ToString(merchantDetail.review_sites_configuration.automated_review_request);
                                                sendReviewRequest.optinDelayTime = "true";
                                                sendReviewRequest.token = "Bearer " + tapLoginDataResponse.data.merchant.token;
                                                // This is the third step, and only the status of its
                                                // response decides success.
                                                sendReviewResponse = GenericHandler.SendReviewRequest(sendReviewRequest);
                                                if (sendReviewResponse.status == true)
                                                {
                                                    // Message and status texts are resource values
                                                    // looked up by key in the merchant's culture.
                                                    reviewGenerationResponse.Message = GenericHandler.GetResourceValue("reviewmessagesent", culture);
                                                    reviewGenerationResponse.Status = GenericHandler.GetResourceValue("success", culture);
                                                    reviewGenerationResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                                                    return reviewGenerationResponse;
                                                }
                                            }
                                            else
                                            {
                                                reviewGenerationResponse.Message = GenericHandler.GetResourceValue("automated review request not set up", culture);
                                                reviewGenerationResponse.Status = GenericHandler.GetResourceValue("Failed", culture);
                                                reviewGenerationResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                                return reviewGenerationResponse;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        reviewGenerationResponse.Message = GenericHandler.GetResourceValue("segmentcountexpired", culture);
                                        reviewGenerationResponse.Status = GenericHandler.GetResourceValue("Failed", culture);
                                        reviewGenerationResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                        return reviewGenerationResponse;
                                    }
                                }
                                else
                                {
                                    // A null auth response ends the flow with a not-authenticated
                                    // failure.
                                    reviewGenerationResponse.Message = GenericHandler.GetResourceValue("You are not authenticated", culture);
                                    reviewGenerationResponse.Status = GenericHandler.GetResourceValue("Failed", culture);
                                    reviewGenerationResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                    return reviewGenerationResponse;
                                }
                            }
                        }
                        else
                        {
                            // A null login response is reported as Invalid Details.
                            reviewGenerationResponse.Message = GenericHandler.GetResourceValue("Invalid Details", culture);
                            reviewGenerationResponse.Status = GenericHandler.GetResourceValue("Failed", culture);
                            reviewGenerationResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                            return reviewGenerationResponse;
                        }
                    }
                    else
                    {
                        reviewGenerationResponse.Message = GenericHandler.GetResourceValue("RewardProgramNotActive", culture);
                        reviewGenerationResponse.Status = GenericHandler.GetResourceValue("Failed", culture);
                        reviewGenerationResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                        return reviewGenerationResponse;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and turned into a generic Error failure instead of being
                // thrown. This includes one raised when no merchant or user row is found.
                reviewGenerationResponse.Message = GenericHandler.GetResourceValue("Error", culture);
                reviewGenerationResponse.Status = GenericHandler.GetResourceValue("Failed", culture);
                reviewGenerationResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                ErrorLogging.LogError(ex);
            }
            return reviewGenerationResponse;
        }
        #region Business Label Discount Calculation for Mobile & Web
        /// <summary>
        /// subtoal price based calculate Ach and Cash Discount Type
        /// </summary>
        /// <param name="TotalAmount"></param>
        /// <param name="SubTotalAmount"></param>
        /// <param name="TotalTax"></param>
        /// <returns></returns>
        public decimal CalculateAchCasDiscount(bool dollarOrPercent, double Price, double TotalAmount, double SubTotalAmount, double TotalTax)
        {
            // With dollarOrPercent true the result is SubTotalAmount minus Price, so a subtotal of
            // 200 and a Price of 15 give 185.00. Otherwise Price is a percentage of
            // SubTotalAmount: 200 × 15 / 100 = 30.00.
            double disccount = 0;
            try
            {
                //if dollarOrPercent=true means its dollarOfPercent
                if (dollarOrPercent)
                {
                    disccount = SubTotalAmount - Price;
                }
                else
                {
                    disccount = (SubTotalAmount) * Price / 100;
                }
            }
            catch
            {
                throw;
            }
            // Formatting with "0.00" and parsing back rounds to two decimals, so 33.3333 becomes
            // 33.33. Both steps use the current culture, so the decimal separator round-trips.
            return Convert.ToDecimal(string.Format("{0:0.00}", disccount));
        }

        /// <summary>
        ///subtoal price based calculate SignUp Discount Type
        /// </summary>
        /// <param name="TotalAmount"></param>
        /// <param name="SubTotalAmount"></param>
        /// <param name="TotalTax"></param>
        /// <returns></returns>
        public decimal CalculateSignUpDiscount(bool dollarOrPercent, double Price, double TotalAmount, double SubTotalAmount, double TotalTax)
        {
            // This uses the same formula as CalculateAchCasDiscount. Dollar mode subtracts Price
            // from the subtotal, and percent mode takes Price percent of it, so a subtotal of 80
            // at 10 percent gives 8.00.
            double disccount = 0;
            try
            {
                //if dollarOrPercent=true means its dollarOfPercent
                if (dollarOrPercent)
                {
                    disccount = SubTotalAmount - Price;
                }
                else
                {
                    disccount = (SubTotalAmount) * Price / 100;
                }
            }
            catch
            {
                throw;
            }
            // The result is rounded to two decimals by the same format-and-parse step.
            return Convert.ToDecimal(string.Format("{0:0.00}", disccount));
        }

        /// <summary>
        ///Get ACH Disccount Amount from Userverification
        /// </summary>
        /// <param name="TotalAmount"></param>
        /// <param name="SubTotalAmount"></param>
        /// <param name="TotalTax"></param>
        /// <returns></returns>
        public decimal GetCashDiscount(int userid, MobileApp_Entities dbEntities)
        {
            decimal returndata = 0;
            try
            {
                // Takes the ActualDiscount of the first verification row for the user that has
                // IsDiscountApply set. The caller's context is used and is not disposed here.
                var Cashdiscount = dbEntities.MobileUserVerification.Where(x => x.UserId == userid && x.IsDiscountApply == true).Select(x => x.ActualDiscount).FirstOrDefault();
                if (Cashdiscount != null)
                {
                    returndata = Convert.ToDecimal(Cashdiscount);
                }
                else
                {
                    returndata = -1;//this condition we set for validation of cashdiscount on invoice page, if value is -1 then doesnt apply cash discount
                }
            }
            catch
            {
                throw;
            }
            return returndata;
        }

        /// <summary>
        ///Get SignUp Disccount Amount from MobileOrderDiscount on basis of invoice id 
        /// </summary>
        /// <param name="TotalAmount"></param>
        /// <param name="SubTotalAmount"></param>
        /// <param name="TotalTax"></param>
        /// <returns></returns>
        public decimal GetSignUpDiscountValue(int invoiceId, MobileApp_Entities dbEntities, ref bool SignupDollarOrPercentage, ref decimal? OptinDiscountValues)
        {
            MobileOrderDiscount disOrder = new MobileOrderDiscount();
            decimal returndata = 0;
            try
            {
                // Reads the first MobileOrderDiscount row for the invoice whose lower-cased
                // Discount text equals the fixed label.
                disOrder = dbEntities.MobileOrderDiscount.Where(x => x.InvoiceId == invoiceId && x.Discount.ToLower() == "Signup Discount").FirstOrDefault();
                if (disOrder != null)
                {
                    // On a match, Price is returned with null read as 0, and the ref parameters
                    // receive the row's dollarOrPercent flag and amount. Without a match, the ref
                    // parameters keep whatever values the caller passed in.
                    returndata = Convert.ToDecimal(disOrder.Price ?? 0);
                    SignupDollarOrPercentage = disOrder.dollarOrPercent;
                    OptinDiscountValues = disOrder.amount;
                }
                else
                {
                    returndata = 0;//this condition we set for validation of SignupDiscount on invoice page,if value 0 ,we can apply OptinPercentage
                }
            }
            catch
            {
                throw;
            }
            return returndata;
        }

        /// <summary>
        /// Get SignUp Discount value
        /// </summary>
        /// <returns></returns>
        public decimal GetSignUpDiscount()
        {
            // Always returns the constant 10, with no database read and no input.
            decimal returndata = 0;
            try
            {
                returndata = 10;
            }
            catch
            {
                throw;
            }
            return returndata;
        }

        #endregion

        #region Recurring schedule 

        /// <summary>
        /// This function call from add-mobileorderdetail to invoice details table table .
        /// </summary>
        /// <param name="Parent_InvoiceNumber"></param>
        /// <returns></returns>
        public RecurringScheduleDetail CheckInvoiceRecuringData(string Parent_InvoiceNumber)
        {
            // An empty RecurringScheduleDetail is returned when no schedule is found or an
            // exception occurs. Callers always get a non-null object and must read its fields to
            // tell the cases apart.
            RecurringScheduleDetail obj = new RecurringScheduleDetail();
            RecurringSchedule Recurringscheduledata;
            try
            {
                using (MobileApp_Entities db = new MobileApp_Entities())
                {

                    // The parent invoice is found by its number, and its Id then selects the
                    // schedule. Only the first match of each query is used.
                    var Invoicedetaildata = db.InvoiceDetails.Where(x => x.InvoiceNumber == Parent_InvoiceNumber).FirstOrDefault();
                    Recurringscheduledata = db.RecurringSchedule.Where(x => x.InvoiceID == Invoicedetaildata.Id).FirstOrDefault();
                    if (Recurringscheduledata != null)
                    {
                        // Nullable RepeatCount and EachInvoiceDue become 0, and the other fields
                        // are copied unchanged.
                        obj = new RecurringScheduleDetail()
                        {
                            Start = Recurringscheduledata.Start,
                            RepeatCount = Recurringscheduledata.RepeatCount ?? 0,
                            RepeatType = Recurringscheduledata.RepeatType,
                            EndType = Recurringscheduledata.EndType,
                            EndValue = Recurringscheduledata.EndValue,
                            EachInvoiceDue = Recurringscheduledata.EachInvoiceDue ?? 0,
                            IsAutoPayment = Recurringscheduledata.IsAutoPayment,
                            IsActive = Recurringscheduledata.IsActive,
                            IsDelete = Recurringscheduledata.IsDelete
                        };
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            return obj;
        }
        #endregion
        /// <summary>
        /// This Emthod is used for sending Email 
        /// </summary>
        /// <returns></returns>
        public void SendEmail(EmailRequest emailRequest, string callingMethodName, string AppName, int UserId, string Appbusinessname = "")
        {
            try
            {
                string StrTo = string.Empty;
                // ServicePointManager.SecurityProtocol is process-wide, so setting it to the
                // system default before each send affects every later connection that relies on
                // it.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.SystemDefault;
                System.Net.Mail.SmtpClient smtp = new System.Net.Mail.SmtpClient();
                smtp.Host = emailRequest.Host;
                // The port is always 587. Host, SSL and use of default credentials come from the
                // request.
                smtp.Port = 587;
                smtp.EnableSsl = emailRequest.EnableSsl;
                smtp.DeliveryMethod = System.Net.Mail.SmtpDeliveryMethod.Network;
                smtp.UseDefaultCredentials = emailRequest.UseDefaultCredentials;
                // The login name always comes from the MailUserId app setting, and only the
                // password comes from the request.
                smtp.Credentials = new System.Net.NetworkCredential(ConfigurationManager.AppSettings["MailUserId"], emailRequest.FromPassword);
                System.Net.Mail.MailMessage message = new System.Net.Mail.MailMessage();
                message.Subject = emailRequest.Subject;
                message.Body = emailRequest.Body;
                using (System.Net.Mail.MailMessage mailMessage = message)
                {
                    // Appbusinessname becomes the sender's display name. With the default empty
                    // string, only the address shows.
                    mailMessage.From = new System.Net.Mail.MailAddress(emailRequest.FromEmailAddress, Appbusinessname);
                    // To, CC and BCC are comma-separated lists. To skips blank or whitespace-only
                    // entries, while CC and BCC skip only empty ones.
                    string[] toMailData = emailRequest.ToEmailId.Split(',');
                    if (toMailData.Length > 0)
                    {
                        for (int i = 0; i < toMailData.Length; i++)
                        {
                            StrTo = toMailData[i];
                            if (!string.IsNullOrWhiteSpace(StrTo))
                                mailMessage.To.Add(StrTo);
                        }
                    }

                    // The body is always sent as HTML.
                    mailMessage.IsBodyHtml = true;
                    if (!string.IsNullOrEmpty(emailRequest.ToCCEmailId))
                    {
                        string[] toMailCCData = emailRequest.ToCCEmailId.Split(',');
                        for (int i = 0; i < toMailCCData.Length; i++)
                        {
                            if (!string.IsNullOrEmpty(toMailCCData[i]))
                            {
                                mailMessage.CC.Add(new MailAddress(toMailCCData[i].ToString()));
                            }
                        }
                    }
                    if (!string.IsNullOrEmpty(emailRequest.ToBCCEmailId))
                    {
                        string[] toMailBCCData = emailRequest.ToBCCEmailId.Split(',');
                        for (int j = 0; j < toMailBCCData.Length; j++)
                        {
                            if (!string.IsNullOrEmpty(toMailBCCData[j]))
                            {
                                mailMessage.Bcc.Add(new MailAddress(toMailBCCData[j].ToString()));
                            }
                        }
                    }

                    //added for logging purpose
                    ErrorLogging.LogInfo("Called From " + callingMethodName + " Before Calling smtp Send Notification Mail To :" + emailRequest.ToEmailId);
                    ErrorLogging.LogInfo("Called From " + callingMethodName + "Before calling smtp Send Notification Mail BCC :" + emailRequest.ToBCCEmailId);

                    // Send is synchronous and blocks until the SMTP server accepts or rejects the
                    // message.
                    smtp.Send(mailMessage);
                    mailMessage.Dispose();

                    //added for logging purpose
                    ErrorLogging.LogInfo("Called From " + callingMethodName + "After Called smtp Sent Notification Mail To :" + emailRequest.ToEmailId);
                    ErrorLogging.LogInfo("Called From " + callingMethodName + "After called smtp Sent Notification Mail BCC :" + emailRequest.ToBCCEmailId);
                }
                smtp.Dispose();
            }

            catch (Exception ex)
            {
                // Failures in building or sending the message stop here. They are logged, and the
                // caller gets no signal, so a normal return does not mean the mail was delivered.
                ErrorLogging.LogError(ex);
            }
        }


        /// <summary>
        /// This Emthod is used for sending Email with the merchant business name as sender name
        /// </summary>
        /// <returns></returns>
        public void SendEmailData(EmailRequest emailRequest, string callingMethodName, string AppName, int UserId, int ParentUerId, string Appbusinessname = "")
        {
            try
            {
                string StrTo = string.Empty;
                ServicePointManager.SecurityProtocol = SecurityProtocolType.SystemDefault;
                // Unlike SendEmail, the sender display name is always replaced by the business
                // name looked up from UserId, ParentUerId and AppName, overwriting any
                // Appbusinessname passed in.
                string MerchantBusinessName = GetMerchantBusinessNameData(UserId, ParentUerId, AppName);
                Appbusinessname = MerchantBusinessName;
                // From here on the steps match SendEmail: fixed port 587, MailUserId credentials,
                // comma-split recipient lists and an HTML body.
                System.Net.Mail.SmtpClient smtp = new System.Net.Mail.SmtpClient();
                smtp.Host = emailRequest.Host;
                smtp.Port = 587;
                smtp.EnableSsl = emailRequest.EnableSsl;
                smtp.DeliveryMethod = System.Net.Mail.SmtpDeliveryMethod.Network;
                smtp.UseDefaultCredentials = emailRequest.UseDefaultCredentials;
                smtp.Credentials = new System.Net.NetworkCredential(ConfigurationManager.AppSettings["MailUserId"], emailRequest.FromPassword);
                System.Net.Mail.MailMessage message = new System.Net.Mail.MailMessage();
                message.Subject = emailRequest.Subject;
                message.Body = emailRequest.Body;
                using (System.Net.Mail.MailMessage mailMessage = message)
                {
                    mailMessage.From = new System.Net.Mail.MailAddress(emailRequest.FromEmailAddress, Appbusinessname);
                    string[] toMailData = emailRequest.ToEmailId.Split(',');
                    if (toMailData.Length > 0)
                    {
                        for (int i = 0; i < toMailData.Length; i++)
                        {
                            StrTo = toMailData[i];
                            if (!string.IsNullOrWhiteSpace(StrTo))
                                mailMessage.To.Add(StrTo);
                        }
                    }

                    mailMessage.IsBodyHtml = true;
                    if (!string.IsNullOrEmpty(emailRequest.ToCCEmailId))
                    {
                        string[] toMailCCData = emailRequest.ToCCEmailId.Split(',');
                        for (int i = 0; i < toMailCCData.Length; i++)
                        {
                            if (!string.IsNullOrEmpty(toMailCCData[i]))
                            {
                                mailMessage.CC.Add(new MailAddress(toMailCCData[i].ToString()));
                            }
                        }
                    }
                    if (!string.IsNullOrEmpty(emailRequest.ToBCCEmailId))
                    {
                        string[] toMailBCCData = emailRequest.ToBCCEmailId.Split(',');
                        for (int j = 0; j < toMailBCCData.Length; j++)
                        {
                            if (!string.IsNullOrEmpty(toMailBCCData[j]))
                            {
                                mailMessage.Bcc.Add(new MailAddress(toMailBCCData[j].ToString()));
                            }
                        }
                    }
                    //added for logging purpose
                    ErrorLogging.LogInfo("Called From " + callingMethodName + " Before Calling smtp Send Notification Mail To :" + emailRequest.ToEmailId);
                    ErrorLogging.LogInfo("Called From " + callingMethodName + "Before calling smtp Send Notification Mail BCC :" + emailRequest.ToBCCEmailId);

                    // Synchronous send. A failure skips the after-send log lines and goes straight
                    // to the catch.
                    smtp.Send(mailMessage);
                    mailMessage.Dispose();

                    //added for logging purpose
                    ErrorLogging.LogInfo("Called From " + callingMethodName + "After Called smtp Sent Notification Mail To :" + emailRequest.ToEmailId);
                    ErrorLogging.LogInfo("Called From " + callingMethodName + "After called smtp Sent Notification Mail BCC :" + emailRequest.ToBCCEmailId);
                }
                smtp.Dispose();
            }

            catch (Exception ex)
            {
                // Failures are logged and swallowed, including one from the business-name lookup.
                ErrorLogging.LogError(ex);
            }
        }

        #region MobileCreateInvoice


        /// <summary>
        /// MCC Categore matches with App Code to skip Fraudprevention (without Scan)
        /// </summary>
        /// <returns></returns>
        public bool CheckIsRetail(int UserId, MobileApp_Entities _db)
        {
            // The result starts as true and becomes false only when the user has at least one
            // active MCCInfo row whose code is in the list. A user with no rows stays true.
            bool IsStatus = true;
            int CheckcategoryCode = 0;
            try
            {
                // Codes are compared as strings, so stored codes must match these four values
                // exactly.
                string[] RestaurantCategoryCode = { "5811", "5812", "5813", "5814" };

                // Contains on a local array becomes an IN filter in the generated query, and Count
                // runs it on the database side.
                CheckcategoryCode = _db.MCCInfo.Where(x => x.UserId == UserId && x.IsActive == true
                                            && RestaurantCategoryCode.Contains(x.MerchantCategoryCode)).Count();
                if (CheckcategoryCode > 0)
                    IsStatus = false;
            }
            catch { }
            // An exception is swallowed without logging and leaves the result at true.
            return IsStatus;
        }

        #endregion
    }
}
