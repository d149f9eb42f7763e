/*
 * Holds data-access helpers for mobile merchants: shortening a time zone name, uploading a base64
 * logo image to S3, mapping a subscription request onto its entity with a computed next charge
 * date, and updating a merchant's phone and email. It also switches the cash discount on or off
 * for a user and their active inventory. The database methods each open their own
 * MobileApp_Entities context. They first resolve the caller through
 * usp_MultipleMobileMerchantIdByEmailId to pick a resource language. They then report the outcome
 * in a response object, not by throwing, and log any caught exception through ErrorLogging.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using MobileApp.Model;
using MobileApp.Utility;
using ElvaDor.Utility;

namespace MobileApp.DAL
{
    public partial class DLDetails
    {

        /// <summary>
        /// Builds the abbreviation word by word from the space-split name: a word starting with '('
        /// is appended whole, any other word contributes only its first character, so "Eastern
        /// Standard Time (US)" gives "EST(US)".
        /// </summary>
        public static string GetTzAbbreviation(string timeZoneName)
        {
            string abbreviation = string.Empty;
            // A null name throws here; an empty name or two spaces in a row yield an empty word,
            // and indexing it below throws IndexOutOfRangeException.
            string[] x = timeZoneName.Split(' ');
            foreach (string s in x)
            {
                if (s[0] != '(')
                {
                    abbreviation += s[0];
                }
                else
                {
                    abbreviation += s;
                }
            }
            return abbreviation;
        }

        /// <summary>
        /// Returns the public path of the uploaded image, or an empty string when ReceiptImage is
        /// null or empty or an exception occurs before the path is built; exceptions are logged,
        /// not rethrown.
        /// </summary>
        public string UploadReceiptConfgurationImage(string ReceiptImage, int UserId)
        {
            string ReceiptImgPath = string.Empty;
            string FileName = string.Empty;
            try
            {

                string fileid = Convert.ToString(Get6Digits() + Get6Digits()).ToString().Substring(4, 8);
                if (!string.IsNullOrEmpty(ReceiptImage))
                {
                    string BucketPath = ConfigurationManager.AppSettings["BucketPath"];
                    // Only png, jpg and jpeg data-URL prefixes are stripped; any other prefix is
                    // left in place, so FromBase64String throws FormatException and the catch
                    // block logs it.
                    var image = ReceiptImage.Replace("data:image/png;base64,", String.Empty).Replace("data:image/jpg;base64,", String.Empty).Replace("data:image/jpeg;base64,", String.Empty);

                    // A fresh GUID name keeps uploads from overwriting each other, and the
                    // extension is always .jpeg whatever the source format was.
                    FileName = Guid.NewGuid().ToString() + ".jpeg";

                    byte[] bytesss = Convert.FromBase64String(image);
                    System.IO.Stream ms = new System.IO.MemoryStream(bytesss);
                    // Files are grouped per user, so user 42 uploads into the folder "42/Logo" and
                    // the returned path is BucketPath + "42/Logo/" + the GUID file name.
                    var folerName = UserId + "/Logo";
                    bool uploaded = S3Bucket.sendMyFileToS3(ms, folerName, FileName);
                    ReceiptImgPath = BucketPath + folerName + "/" + FileName;
                    if (uploaded) 
                        return ReceiptImgPath;
                }

            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            return ReceiptImgPath;
        }


        /// <summary>
        /// pre populate subscription details from sub merchant to master merchant tables
        /// </summary>
        /// <returns></returns>
        public MobileSubscriptionDetails SetMobileSubscriptionDetailsEntitesValue(MobileSubscriptionDetails mobileSubscriptionDetails, Model.SubscriptionDetailsRequest subscriptionDetailsRequest)
        {
            // Copies request fields onto the given entity, which is changed in place and also
            // returned, and computes NextChargeDate from Frequency and the request's
            // ScheduleStartDate. Card number, expiry and holder name are encrypted; the other
            // fields are copied as they are.
            mobileSubscriptionDetails.SubscriptionName = subscriptionDetailsRequest.SubscriptionName;
            mobileSubscriptionDetails.InvoiceNumber = subscriptionDetailsRequest.InvoiceNumber;
            // An advance payment starts now in UTC; otherwise the request's start string is parsed
            // with Convert.ToDateTime under the current culture.
            mobileSubscriptionDetails.ScheduleStartDate = subscriptionDetailsRequest.IsAdvancePayment ? DateTime.UtcNow : Convert.ToDateTime(subscriptionDetailsRequest.ScheduleStartDate);
            // An empty end date falls back to the current UTC time instead of being left unset.
            mobileSubscriptionDetails.ScheduleEndDate = Convert.ToDateTime(string.IsNullOrEmpty(subscriptionDetailsRequest.ScheduleEndDate) ? Convert.ToDateTime(DateTime.UtcNow) : Convert.ToDateTime(subscriptionDetailsRequest.ScheduleEndDate));
            mobileSubscriptionDetails.Amount = subscriptionDetailsRequest.Amount;
            mobileSubscriptionDetails.TaxRateInPercentage = subscriptionDetailsRequest.TaxRateInPercentage;
            mobileSubscriptionDetails.TaxAmount = subscriptionDetailsRequest.TaxAmount;
            mobileSubscriptionDetails.TotalAmount = subscriptionDetailsRequest.TotalAmount;
            mobileSubscriptionDetails.Comments = subscriptionDetailsRequest.Comments;
            // Advance payments force the frequency to MobileAppStaticValue.Advance and zero both
            // frequency fields, so the request's own schedule values are ignored.
            mobileSubscriptionDetails.Frequency = subscriptionDetailsRequest.IsAdvancePayment ? MobileAppStaticValue.Advance : subscriptionDetailsRequest.Frequency;
            mobileSubscriptionDetails.FrequencyDays = subscriptionDetailsRequest.IsAdvancePayment ? 0 : subscriptionDetailsRequest.FrequencyDays;
            mobileSubscriptionDetails.FrequencyMonth = subscriptionDetailsRequest.IsAdvancePayment ? 0 : subscriptionDetailsRequest.FrequencyMonth;
            mobileSubscriptionDetails.CreatedBy = subscriptionDetailsRequest.LoggedInUserName;
            mobileSubscriptionDetails.CreatedDate = DateTime.UtcNow;
            mobileSubscriptionDetails.PaymentMethod = subscriptionDetailsRequest.PaymentMethod;
            mobileSubscriptionDetails.AccountNumber = subscriptionDetailsRequest.AccountNumber;
            mobileSubscriptionDetails.RoutingNumber = subscriptionDetailsRequest.RoutingNumber;
            // Frequency is compared lower-cased, so a null Frequency throws NullReferenceException
            // here, and an unmatched value leaves NextChargeDate as it was on the passed entity.
            switch (mobileSubscriptionDetails.Frequency.ToLower())
            {
                // Daily adds one day by hand: when the next day would pass the month's end it
                // rolls to the 1st of the next month, and December rolls into January of the next
                // year, so day 31 of a 31-day month becomes day 1 of the next month.
                case "daily": if (Convert.ToDateTime(subscriptionDetailsRequest.ScheduleStartDate).Day + 1 > DateTime.DaysInMonth(Convert.ToDateTime(subscriptionDetailsRequest.ScheduleStartDate).Year, Convert.ToDateTime(subscriptionDetailsRequest.ScheduleStartDate).Month))
                    {
                        mobileSubscriptionDetails.NextChargeDate = new DateTime(Convert.ToDateTime(subscriptionDetailsRequest.ScheduleStartDate).Month == 12 ? Convert.ToDateTime(subscriptionDetailsRequest.ScheduleStartDate).Year + 1 : Convert.ToDateTime(subscriptionDetailsRequest.ScheduleStartDate).Year, Convert.ToDateTime(subscriptionDetailsRequest.ScheduleStartDate).Month == 12 ? 1 : Convert.ToDateTime(subscriptionDetailsRequest.ScheduleStartDate).Month + 1, 1);
                    }
                    else
                    {
                        mobileSubscriptionDetails.NextChargeDate = new DateTime(Convert.ToDateTime(subscriptionDetailsRequest.ScheduleStartDate).Year, Convert.ToDateTime(subscriptionDetailsRequest.ScheduleStartDate).Month, Convert.ToDateTime(subscriptionDetailsRequest.ScheduleStartDate).Day + 1);
                    }

                    break;
                // Weekly adds seven days, rolling into the next month when day + 7 exceeds the
                // month's length.
                case "weekly": if (Convert.ToDateTime(subscriptionDetailsRequest.ScheduleStartDate).Day + 7 > DateTime.DaysInMonth(Convert.ToDateTime(subscriptionDetailsRequest.ScheduleStartDate).Year, Convert.ToDateTime(subscriptionDetailsRequest.ScheduleStartDate).Month))
                    {
                        int totalDaysInMonth = DateTime.DaysInMonth(Convert.ToDateTime(subscriptionDetailsRequest.ScheduleStartDate).Year, Convert.ToDateTime(subscriptionDetailsRequest.ScheduleStartDate).Month);
                        // The carry into the next month is 7 minus the days left in this month:
                        // starting on day 28 of a 30-day month gives 7 - (30 - 28) = 5, so day 5
                        // of the next month; the condition above keeps this at least 1.
                        int nextDay = 7 - (totalDaysInMonth - Convert.ToDateTime(subscriptionDetailsRequest.ScheduleStartDate).Day);

                        mobileSubscriptionDetails.NextChargeDate = new DateTime(Convert.ToDateTime(subscriptionDetailsRequest.ScheduleStartDate).Month == 12 ? Convert.ToDateTime(subscriptionDetailsRequest.ScheduleStartDate).Year + 1 : Convert.ToDateTime(subscriptionDetailsRequest.ScheduleStartDate).Year, Convert.ToDateTime(subscriptionDetailsRequest.ScheduleStartDate).Month == 12 ? 1 : Convert.ToDateTime(subscriptionDetailsRequest.ScheduleStartDate).Month + 1, nextDay);

                    }
                    else
                    {
                        mobileSubscriptionDetails.NextChargeDate = new DateTime(Convert.ToDateTime(subscriptionDetailsRequest.ScheduleStartDate).Year, Convert.ToDateTime(subscriptionDetailsRequest.ScheduleStartDate).Month, Convert.ToDateTime(subscriptionDetailsRequest.ScheduleStartDate).Day + 7);
                    }
                    break;
                case "monthly":
                    // For monthly, FrequencyDays is the target day of the month. The value 32 is
                    // replaced by the start month's length, which also changes the caller's
                    // request object.
                    if (subscriptionDetailsRequest.FrequencyDays == 32)
                    {
                        // DaysInMonth only returns 28 to 31, so after this assignment the first
                        // branch below is the one taken.
                        subscriptionDetailsRequest.FrequencyDays = DateTime.DaysInMonth(Convert.ToDateTime(subscriptionDetailsRequest.ScheduleStartDate).Year, Convert.ToDateTime(subscriptionDetailsRequest.ScheduleStartDate).Month);
                        if (subscriptionDetailsRequest.FrequencyDays == 30 || subscriptionDetailsRequest.FrequencyDays == 31 || subscriptionDetailsRequest.FrequencyDays == 28 || subscriptionDetailsRequest.FrequencyDays == 29)
                        {
                            // The date lands in the next month, rolling December into January of
                            // the next year. The day is 28 when that next month is February;
                            // otherwise it is the smaller of FrequencyDays and the next month's
                            // length. Starting in a 31-day month before a 30-day month gives
                            // min(31, 30) = 30.
                            mobileSubscriptionDetails.NextChargeDate = new DateTime(Convert.ToDateTime(subscriptionDetailsRequest.ScheduleStartDate).Month == 12 ? Convert.ToDateTime(subscriptionDetailsRequest.ScheduleStartDate).Year + 1 : Convert.ToDateTime(subscriptionDetailsRequest.ScheduleStartDate).Year, Convert.ToDateTime(subscriptionDetailsRequest.ScheduleStartDate).Month == 12 ? 1 : Convert.ToDateTime(subscriptionDetailsRequest.ScheduleStartDate).Month + 1, Convert.ToDateTime(subscriptionDetailsRequest.ScheduleStartDate).Month + 1 == 2 ? 28 : Math.Min(subscriptionDetailsRequest.FrequencyDays, DateTime.DaysInMonth(Convert.ToDateTime(subscriptionDetailsRequest.ScheduleStartDate).Month == 12 ? Convert.ToDateTime(subscriptionDetailsRequest.ScheduleStartDate).Year + 1 : Convert.ToDateTime(subscriptionDetailsRequest.ScheduleStartDate).Year, Convert.ToDateTime(subscriptionDetailsRequest.ScheduleStartDate).Month == 12 ? 1 : Convert.ToDateTime(subscriptionDetailsRequest.ScheduleStartDate).Month + 1)));
                        }
                        else
                        {
                            mobileSubscriptionDetails.NextChargeDate = new DateTime(Convert.ToDateTime(subscriptionDetailsRequest.ScheduleStartDate).Year, Convert.ToDateTime(subscriptionDetailsRequest.ScheduleStartDate).Month, subscriptionDetailsRequest.FrequencyDays);
                        }
                    }
                    else if (subscriptionDetailsRequest.FrequencyDays > Convert.ToDateTime(subscriptionDetailsRequest.ScheduleStartDate).Day)
                    {
                        // A target day still ahead in the start month is charged this month:
                        // starting on day 10 with FrequencyDays 15 gives day 15 of the same month.
                        mobileSubscriptionDetails.NextChargeDate = new DateTime(Convert.ToDateTime(subscriptionDetailsRequest.ScheduleStartDate).Year, Convert.ToDateTime(subscriptionDetailsRequest.ScheduleStartDate).Month, subscriptionDetailsRequest.FrequencyDays);
                    }
                    else
                    {
                        // A target day on or before the start day moves to the next month, capped
                        // at that month's length. Starting on day 31 with FrequencyDays 31, the
                        // next month is February, so the day is capped to 28 or 29.
                        mobileSubscriptionDetails.NextChargeDate = new DateTime(Convert.ToDateTime(subscriptionDetailsRequest.ScheduleStartDate).Month == 12 ? Convert.ToDateTime(subscriptionDetailsRequest.ScheduleStartDate).Year + 1 : Convert.ToDateTime(subscriptionDetailsRequest.ScheduleStartDate).Year, Convert.ToDateTime(subscriptionDetailsRequest.ScheduleStartDate).Month == 12 ? 1 : Convert.ToDateTime(subscriptionDetailsRequest.ScheduleStartDate).Month + 1, Math.Min(subscriptionDetailsRequest.FrequencyDays, DateTime.DaysInMonth(Convert.ToDateTime(subscriptionDetailsRequest.ScheduleStartDate).Month == 12 ? Convert.ToDateTime(subscriptionDetailsRequest.ScheduleStartDate).Year + 1 : Convert.ToDateTime(subscriptionDetailsRequest.ScheduleStartDate).Year, Convert.ToDateTime(subscriptionDetailsRequest.ScheduleStartDate).Month == 12 ? 1 : Convert.ToDateTime(subscriptionDetailsRequest.ScheduleStartDate).Month + 1)));
                    }
                    break;
                case "yearly":
                    // As in the monthly case, 32 becomes the length of the start month, not of
                    // FrequencyMonth, and the request object is modified.
                    if (subscriptionDetailsRequest.FrequencyDays == 32)
                    {
                        subscriptionDetailsRequest.FrequencyDays = DateTime.DaysInMonth(Convert.ToDateTime(subscriptionDetailsRequest.ScheduleStartDate).Year, Convert.ToDateTime(subscriptionDetailsRequest.ScheduleStartDate).Month);
                    }
                    // The yearly date is FrequencyMonth/FrequencyDays this year, or next year when
                    // the start month is already past FrequencyMonth. A September start with
                    // FrequencyMonth 3 charges in March of the next year; a February start charges
                    // in March of the same year.
                    if (Convert.ToDateTime(subscriptionDetailsRequest.ScheduleStartDate).Month > subscriptionDetailsRequest.FrequencyMonth)
                    {
                        mobileSubscriptionDetails.NextChargeDate = new DateTime(Convert.ToDateTime(subscriptionDetailsRequest.ScheduleStartDate).Year + 1, subscriptionDetailsRequest.FrequencyMonth, subscriptionDetailsRequest.FrequencyDays);

                    }
                    else
                    {
                        mobileSubscriptionDetails.NextChargeDate = new DateTime(Convert.ToDateTime(subscriptionDetailsRequest.ScheduleStartDate).Year, subscriptionDetailsRequest.FrequencyMonth, subscriptionDetailsRequest.FrequencyDays);
                    }

                    break;
                // An advance payment is due immediately, at the current UTC time.
                case "advance": mobileSubscriptionDetails.NextChargeDate = DateTime.UtcNow;
                    break;
            }


            // Null or empty card values are stored as empty strings rather than passed to
            // EncryptManager.Encrypt.
            mobileSubscriptionDetails.CardNumber = string.IsNullOrEmpty(subscriptionDetailsRequest.CardNumber) ? string.Empty : EncryptManager.Encrypt(subscriptionDetailsRequest.CardNumber);
            // Slashes are removed before encryption, so an expiry entered as MM/YY is encrypted as
            // MMYY.
            mobileSubscriptionDetails.ExpiryDate = string.IsNullOrEmpty(subscriptionDetailsRequest.ExpiryDate) ? string.Empty : EncryptManager.Encrypt(subscriptionDetailsRequest.ExpiryDate.Replace("/", ""));

            mobileSubscriptionDetails.ZipCode = subscriptionDetailsRequest.ZipCode;
            mobileSubscriptionDetails.CardHolderName = string.IsNullOrEmpty(subscriptionDetailsRequest.CardHolderName) ? string.Empty : EncryptManager.Encrypt(subscriptionDetailsRequest.CardHolderName);
            mobileSubscriptionDetails.ReceiptEmailId = subscriptionDetailsRequest.ReceiptEmailId;
            mobileSubscriptionDetails.ReceiptMobileNumber = subscriptionDetailsRequest.ReceiptMobileNumber;
            mobileSubscriptionDetails.IsAdvancePayment = subscriptionDetailsRequest.IsAdvancePayment;
            mobileSubscriptionDetails.IsActive = subscriptionDetailsRequest.IsActive;

            return mobileSubscriptionDetails;
        }

        /// <summary>
        ///  To Updated merchant Email and Phone Number
        /// </summary>
        /// <param name="PhoneNumber"></param>
        /// <param name="alternateEmailId"></param>
        /// <param name="LoggedInUserName"></param>
        /// <param name="ParentUserId"></param>
        /// <returns></returns>
        public AddPhoneNumberResponse AddPhoneEmail(string PhoneNumber, string alternateEmailId, string LoggedInUserName, int ParentUserId)
        {
            // Returns a response whose Status and Message come from GenericHandler resources in
            // the caller's language; it never throws to the caller.
            AddPhoneNumberResponse addPhoneNumberResponse = new AddPhoneNumberResponse();
            string language = string.Empty;
            try
            {
                using (var db = new MobileApp_Entities())
                {
                    // This lookup only chooses the language. If no row matches, language stays
                    // empty and the update below still runs.
                    var AccessResult = db.usp_MultipleMobileMerchantIdByEmailId(LoggedInUserName, ParentUserId).FirstOrDefault();
                    if (!object.Equals(AccessResult, null))
                    {
                        language = GetUserLanguage(Convert.ToInt32(AccessResult.UserId), Convert.ToBoolean(AccessResult.IsSubUser));
                    }
                    // The procedure's first result decides the outcome: exactly 1 means success,
                    // and any other value, including null or no row, is reported as failed.
                    var result = db.usp_UpdateMobileUserPhoneNumber(PhoneNumber, alternateEmailId, LoggedInUserName).FirstOrDefault();
                    if (result == 1)
                    {
                        addPhoneNumberResponse.Status = GenericHandler.GetResourceValue("Success", language);
                        addPhoneNumberResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                    }
                    else
                    {
                        addPhoneNumberResponse.Status = GenericHandler.GetResourceValue("Failed", language);
                        addPhoneNumberResponse.StatusCode = MobileAppStaticValue.statusCodeFailed.ToString();
                        addPhoneNumberResponse.Message = GenericHandler.GetResourceValue("PhoneorEmailNotAdded", language);
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception gives the same failed response as a non-1 result. The language is
                // whatever had been resolved before the exception.
                addPhoneNumberResponse.Status = GenericHandler.GetResourceValue("Failed", language);
                addPhoneNumberResponse.StatusCode = MobileAppStaticValue.statusCodeFailed.ToString();
                addPhoneNumberResponse.Message = GenericHandler.GetResourceValue("PhoneorEmailNotAdded", language);
                ErrorLogging.LogError(ex);
            }
            return addPhoneNumberResponse;
        }



        /// <summary>
        /// Used for Withdraw hiden Discount Announce CashbackDiscount Percentage and CashbackDiscountApply boolean = true or false value.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public DiscountOnCashResponse DiscountOnCash(DiscountOnCashRequest request)
        {
            // The divisor of 100 treats Discount as a percentage when AmountAfterDiscount is
            // computed below.
            int msgval = 100;
            DiscountOnCashResponse discountOnCash = new DiscountOnCashResponse();
            GetCashDiscount getCashDiscount = new GetCashDiscount();
            string language = string.Empty;
            // The user whose settings are changed is the parent for a sub-user with RoleId 1, or
            // the user itself for an owner. Every other caller is refused with invalidUser.
            int? userId = 0;
            try
            {
                using (var db = new MobileApp_Entities())
                {
                    // No matching access row ends with InvalidUserLoginName and no database
                    // changes.
                    var AccessResult = db.usp_MultipleMobileMerchantIdByEmailId(request.LoggedInUserName, request.ParentUserId).FirstOrDefault();
                    if (AccessResult != null)
                    {
                        language = GetUserLanguage(Convert.ToInt32(AccessResult.UserId), Convert.ToBoolean(AccessResult.IsSubUser));
                        if (Convert.ToBoolean(AccessResult.IsSubUser) && AccessResult.RoleId == 1)
                        {
                            userId = AccessResult.Parent_UserId;
                        }
                        else if (AccessResult.IsOwner == true && AccessResult.UserId > 0)
                        {
                            userId = AccessResult.UserId;
                        }
                        else
                        {
                            discountOnCash.Status = MessageLog.Failed.ToString();
                            discountOnCash.StatusCode = MobileAppStaticValue.statusCodeFailed.ToString();
                            discountOnCash.Message = GenericHandler.GetResourceValue("invalidUser", language);
                            // Returning here leaves the using block, so the context is disposed
                            // before the response is sent.
                            return discountOnCash;
                        }
                        // The user's verification row holds the discount settings. Without it the
                        // request fails with InvalidUserLoginName and nothing is saved.
                        var mobileUser = db.MobileUserVerification.Where(x => x.UserId == userId).FirstOrDefault();
                        if (mobileUser == null)
                        {
                            discountOnCash.Status = MessageLog.Failed.ToString();
                            discountOnCash.StatusCode = MobileAppStaticValue.statusCodeFailed.ToString();
                            discountOnCash.Message = GenericHandler.GetResourceValue("InvalidUserLoginName", language);
                        }
                        else
                        {
                            // When GetCashDiscountDetails returns details, they overwrite the
                            // discount values on both the access row and the verification row.
                            // When it returns null, the values already on those rows are used
                            // below.
                            getCashDiscount = GetCashDiscountDetails(userId ?? 0, db);
                            if (getCashDiscount != null)
                            {
                                AccessResult.DiscountOnCash = Convert.ToDouble(getCashDiscount.DiscountOnCash);
                                AccessResult.IsDiscountApply = getCashDiscount.ISDiscountApply;
                                mobileUser.DiscountOnCash = getCashDiscount.DiscountOnCash;
                                mobileUser.ActualDiscount = getCashDiscount.ActualDiscount;
                            }
                            // The apply flag always comes from the request, even when no discount
                            // details were found. It is saved before the inventory is touched, so
                            // it persists even if an inventory update later fails.
                            mobileUser.IsDiscountApply = request.IsDiscountApply;
                            db.SaveChanges();
                            //Applaying discount on cash on Inventory
                            List<MobileInventoryDetails> medtail = db.MobileInventoryDetails.Where(x => x.UserId == userId && x.Active == true).ToList();
                            // Only active inventory rows of the resolved user are changed. Each
                            // gets the access row's discount and the request's apply flag.
                            if (medtail != null)
                            {
                                if (request.IsDiscountApply)
                                {
                                    foreach (var val in medtail)
                                    {
                                        val.ModifiedDate = DateTime.Now;
                                        val.Discount = Convert.ToDecimal(AccessResult.DiscountOnCash);
                                        val.ModifiedBy = Convert.ToString(userId);
                                        val.Amount = val.Amount;
                                        val.CashDiscountEnable = request.IsDiscountApply;
                                        // AmountAfterDiscount is recomputed only for a positive
                                        // amount and a non-zero discount; otherwise it keeps its
                                        // stored value.
                                        if (val.Amount > 0 && AccessResult.DiscountOnCash != 0)
                                        {
                                            // The percentage is added to the amount and the total
                                            // is rounded to 2 decimals: an Amount of 20.00 with a
                                            // Discount of 3.5 gives 20 + 20 × 3.5 / 100 = 20.70.
                                            val.AmountAfterDiscount = Math.Round(Convert.ToDecimal(val.Amount + ((val.Amount * val.Discount) / msgval)), 2);
                                        }
                                        // Each row is saved as soon as it is changed. If a later
                                        // row throws, rows already saved keep their new values.
                                        db.SaveChanges();
                                    }
                                }
                                else
                                {
                                    foreach (var Inventory in medtail)
                                    {
                                        Inventory.ModifiedDate = DateTime.Now;
                                        Inventory.Discount = Convert.ToDecimal(AccessResult.DiscountOnCash);
                                        Inventory.ModifiedBy = Convert.ToString(userId);
                                        Inventory.Amount = Inventory.Amount;
                                        Inventory.CashDiscountEnable = request.IsDiscountApply;
                                        if (Inventory.Amount > 0 && AccessResult.DiscountOnCash != 0)
                                        {
                                            Inventory.AmountAfterDiscount = Math.Round(Convert.ToDecimal(Inventory.Amount + ((Inventory.Amount * Inventory.Discount) / msgval)), 2);
                                        }
                                        db.SaveChanges();
                                    }
                                }
                            }
                            //Collect Data In DiscountOnCashResponse Entity
                            discountOnCash.discount = Convert.ToDouble(mobileUser.DiscountOnCash);
                            // The response reports the values now held on the verification row,
                            // not the per-item inventory amounts.
                            discountOnCash.IsDiscountApply = mobileUser.IsDiscountApply;
                            discountOnCash.ActualDiscount = Convert.ToDouble(mobileUser.ActualDiscount);
                            discountOnCash.Message = GenericHandler.GetResourceValue("DiscountStatusMessage", language);
                            discountOnCash.Status = MessageLog.Success.ToString();
                            discountOnCash.StatusCode = MobileAppStaticValue.statusCodeSuccess.ToString();
                        }
                    }
                    else
                    {
                        discountOnCash.Status = MessageLog.Failed.ToString();
                        discountOnCash.StatusCode = MobileAppStaticValue.statusCodeFailed.ToString();
                        discountOnCash.Message = GenericHandler.GetResourceValue("InvalidUserLoginName", language);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception gives DiscountErrorStatusMessage. Changes committed by earlier
                // SaveChanges calls are not undone.
                discountOnCash.Status = MessageLog.Failed.ToString();
                discountOnCash.StatusCode = MobileAppStaticValue.statusCodeFailed.ToString();
                discountOnCash.Message = GenericHandler.GetResourceValue("DiscountErrorStatusMessage", language);
                ErrorLogging.LogError(ex);
            }
            return discountOnCash;
        }

    }

}
