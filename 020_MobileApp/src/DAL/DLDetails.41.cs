/*
 * Data-access helpers on the partial DLDetails class. Each method opens its own MobileApp_Entities
 * context for one call, and no state is shared between calls. Several methods resolve display
 * values for a user: a language code from an email and device PIN, an invoice locale code, or a
 * business name that falls back to an app name and then a built-in default. Others build response
 * objects prefilled with zeros and empty strings, turn EMV card data into track 2 text, assemble a
 * digital gift card view with either a valid offer or S3 image URLs, or upload base64 images to S3
 * and then save the generated file name on an invoice or user row. The upload and gift-card
 * methods report their outcome through Status, StatusCode and Message rather than by throwing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using MobileApp.Utility;
using MobileApp.Model;
using ElvaDor.Utility;
using System.Configuration;
using System.Security.Cryptography;

namespace MobileApp.DAL
{
    public partial class DLDetails
    {
        #region GetUserLanguageValidate
        /// <summary>
        /// Resolves a language code for a login made with an email and a device PIN. When both
        /// match an active User row, the merchant record's Language is returned. Otherwise the
        /// email is treated as the parent account, and the PIN selects a MobileUserDetails row
        /// under it. That row's U_Language wins; when it is unset, the merchant's Language is
        /// copied onto it and saved. An empty string comes back when no active user has the email
        /// or no language value is found.
        /// </summary>
        public string GetUserLanguageValidate(string devicePin, string userName)
        {
            var parentUserId = 0;
            // Stays empty unless one of the branches below assigns it, so empty is the "nothing
            // found" result.
            var Language = string.Empty;

            using (MobileApp_Entities db = new MobileApp_Entities())
            {
                // The merchant branch needs the email and the device PIN to match the same active
                // User row; a PIN that isn't on that row sends control to the sub-user branch.
                var isExist = db.User.Where(x => x.EmailId == userName && x.DevicePIN == devicePin && x.IsActive == true).FirstOrDefault();

                if (isExist != null)
                {
                    // The merchant record is matched on both email address and the user id just
                    // found, so a record with the same email under another user is not picked.
                    var userdata = db.MerchantBasicInformation.Where(x => x.EmailAddress == userName && x.UserID == isExist.UserId).FirstOrDefault();
                    if (userdata.Language == null)
                    {
                        userdata.Language = "ES";
                    }
                    else
                    {
                        Language = userdata.Language;
                    }
                }
                else
                {
                    // In this branch the email alone identifies the parent account; the device PIN
                    // is matched on the mobile user record instead.
                    var getUserId = db.User.Where(x => x.EmailId == userName && x.IsActive == true).FirstOrDefault();
                    if (getUserId != null)
                    {
                        parentUserId = getUserId.UserId;
                        // The mobile user is found by device PIN under this parent. Its U_Language
                        // acts as a per-device copy of the merchant language.
                        var mobileUserData = db.MobileUserDetails.Where(x => x.DevicePIN == devicePin && x.Parent_UserId == parentUserId).FirstOrDefault();
                        if (mobileUserData.U_Language == null)
                        {
                            // Copying and saving the merchant language means the next call for
                            // this device takes the else branch. If no merchant record exists,
                            // nothing is saved and the result stays empty.
                            var dtbusiness = db.MerchantBasicInformation.Where(x => x.EmailAddress == userName && x.UserID == getUserId.UserId).FirstOrDefault();
                            if (dtbusiness != null)
                            {
                                mobileUserData.U_Language = dtbusiness.Language;
                                db.SaveChanges();
                                Language = dtbusiness.Language;
                            }
                        }
                        else
                        {
                            Language = mobileUserData.U_Language;
                        }

                    }
                }

            }

            return Language;

        }
        #endregion

        #region SetInvoiceLanguage
        /// <summary>
        /// Maps the Spanish flag to the invoice locale code: true gives "mx" and false gives the
        /// initial "usa".
        /// </summary>
        public string SetInvoiceLanguage(bool IsSpanishLanguage)
        {
            string Language = "usa";
            try
            {
                if (IsSpanishLanguage)
                {
                    Language = "mx";
                }
            }
            catch (Exception ex)
            {
            }

            return Language;
        }
        #endregion


        #region GetMeachantBusinessName
        /// <summary>
        /// Returns the BusinessName from the BusinessDetail linked through the merchant record's
        /// ID, else AppName, else the built-in default name. A userId of zero or less skips every
        /// lookup and returns an empty string. For example, a merchant with no BusinessDetail and
        /// an empty AppName ends with the default; with AppName "Shop" it returns "Shop".
        /// </summary>
        public string GetMerchantBusinessName(int userId, string AppName)
        {
            var BusinessName = string.Empty;
            var BusinessDetail = new BusinessDetail();
            using (MobileApp_Entities db = new MobileApp_Entities())
            {
                if (userId > 0)
                {
                    // The merchant record is found by the user's own id;
                    // GetMerchantBusinessNameData uses the parent id instead.
                    var result = db.MerchantBasicInformation.Where(x => x.UserID == userId).FirstOrDefault();
                    if (result != null)
                    {
                        // BusinessDetail is keyed by the merchant record's ID, not by the user id.
                        BusinessDetail = db.BusinessDetail.Where(x => x.MerchantId == result.ID).FirstOrDefault();
                        if (!object.Equals(BusinessDetail, null))
                        {
                            BusinessName = BusinessDetail.BusinessName;
                        }
                        else
                        {
                            BusinessName = AppName;
                        }
                        // A BusinessDetail whose BusinessName is null also falls back to AppName
                        // or the default. An empty but non-null BusinessName is returned
                        // unchanged.
                        if (BusinessName == null)
                        {
                            if (string.IsNullOrEmpty(AppName))
                            {
                                BusinessName = "Belviria";
                            }
                            else
                            {
                                BusinessName = AppName;
                            }
                        }
                    }
                    else
                    {
                        // No merchant record exists for this user, so the same AppName-or-default
                        // choice is made.
                        if (string.IsNullOrEmpty(AppName))
                        {
                            BusinessName = "Belviria";
                        }
                        else
                        {
                            BusinessName = AppName;
                        }
                    }
                }
            }
            return BusinessName;
        }
        #endregion

        #region GetMeachantBusinessName
        /// <summary>
        /// Uses the same fallback chain as GetMerchantBusinessName, but looks up the merchant
        /// record by ParentUserId, so a sub-user is given its parent merchant's name. userId only
        /// gates the lookup by having to be above zero.
        /// </summary>
        public string GetMerchantBusinessNameData(int userId, int ParentUserId, string AppName)
        {
            var BusinessName = string.Empty;
            var BusinessDetail = new BusinessDetail();
            using (MobileApp_Entities db = new MobileApp_Entities())
            {
                if (userId > 0)
                {
                    var result = db.MerchantBasicInformation.Where(x => x.UserID == ParentUserId).FirstOrDefault();
                    // The business-detail lookup runs only when a merchant is found and the
                    // BusinessDetail created above has a nonzero ID. In every other case the
                    // AppName-or-default branch decides the name.
                    if (result != null && BusinessDetail.ID != 0)
                    {
                        BusinessDetail = db.BusinessDetail.Where(x => x.MerchantId == result.ID).FirstOrDefault();
                        if (!object.Equals(BusinessDetail, null))
                        {
                            BusinessName = BusinessDetail.BusinessName;
                        }
                        else
                        {
                            BusinessName = AppName;
                        }
                        if (BusinessName == null)
                        {
                            if (string.IsNullOrEmpty(AppName))
                            {
                                BusinessName = "Belviria";
                            }
                            else
                            {
                                BusinessName = AppName;
                            }
                        }
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(AppName))
                        {
                            BusinessName = "Belviria";
                        }
                        else
                        {
                            BusinessName = AppName;
                        }
                    }
                }
            }
            return BusinessName;
        }
        #endregion


        #region ConvertIntoTrack2Data
        /// <summary>
        /// Turns EMV Track 2 Equivalent Data, given as hex text, into magnetic-stripe style track 2
        /// text. Lower-casing first lets both letter cases be handled. Each 'd' separator becomes
        /// '=' and each 'f' character, such as the trailing pad, is removed; for example,
        /// "1234D5678F" becomes "1234=5678". An empty input returns an empty string, and a null
        /// input throws at the Length check.
        /// </summary>
        public string ConvertIntoTrack2Data(string trackData)
        {
            // The trace messages hold fixed text only; the card data itself is not logged.
            ErrorLogging.LogTrace("Track2 Raw Data from EMV received");
            string eMVTransaction = string.Empty;
            if (trackData.Length > 0)
            {
                // The replacements act on every occurrence, not only on the separator position or
                // the last character.
                eMVTransaction = trackData.ToLower().Replace("d", "=").Replace("f", string.Empty);
            }
            ErrorLogging.LogTrace("Converted into Track2 Data");
            return eMVTransaction;
        }
        #endregion


        #region RemoveNullValues
        /// <summary>
        /// Returns a CashReceiptResponseData with each listed number at 0 or 0.0, each flag false
        /// and each string empty, so serialized responses carry empty values instead of nulls.
        /// Properties not listed here keep whatever the type gives them.
        /// </summary>
        public CashReceiptResponseData RemoveNullValues()
        {
            var newdata = new CashReceiptResponseData
                    {

                        AmountChanges = 0.0,
                        AmountTender = 0.0,
                        CardNumber = string.Empty,
                        CompanyName = string.Empty,
                        CountryCode = string.Empty,
                        CustomerLastName = string.Empty,
                        CustomerEmailId = string.Empty,
                        CustomerFirstName = string.Empty,
                        InvoiceNumber = string.Empty,
                        Id = 0,
                        IsRefundable = false,
                        IsRefundedTip = false,
                        Latitude = string.Empty,
                        Longitude = string.Empty,
                        M_Language = string.Empty,
                        MerchantId = string.Empty,
                        PaymentMode = string.Empty,
                        MobileNumber = string.Empty,
                        Reason = string.Empty,
                        ReceiptNumber = string.Empty,
                        TaxAmount = 0.0,
                        TaxPercentage = 0.0,
                        TipAmount = 0.0,
                        TenderType = string.Empty,
                        TotalAmount = 0.0,
                        SubTotalAmount = 0.0,
                        SendVia = string.Empty,
                        PaymentStatus = string.Empty,
                    };


            return newdata;
        }
        #endregion


        #region RemoveNullValues
        /// <summary>
        /// Builds the same empty-value template as RemoveNullValues, with the same field set, for
        /// SaveTableOrderDetailsResponseData.
        /// </summary>
        public SaveTableOrderDetailsResponseData RemoveNullTableValues()
        {
            var newdata = new SaveTableOrderDetailsResponseData
            {

                AmountChanges = 0.0,
                AmountTender = 0.0,
                CardNumber = string.Empty,
                CompanyName = string.Empty,
                CountryCode = string.Empty,
                CustomerLastName = string.Empty,
                CustomerEmailId = string.Empty,
                CustomerFirstName = string.Empty,
                InvoiceNumber = string.Empty,
                Id = 0,
                IsRefundable = false,
                IsRefundedTip = false,
                Latitude = string.Empty,
                Longitude = string.Empty,
                M_Language = string.Empty,
                MerchantId = string.Empty,
                PaymentMode = string.Empty,
                MobileNumber = string.Empty,
                Reason = string.Empty,
                ReceiptNumber = string.Empty,
                TaxAmount = 0.0,
                TaxPercentage = 0.0,
                TipAmount = 0.0,
                TenderType = string.Empty,
                TotalAmount = 0.0,
                SubTotalAmount = 0.0,
                SendVia = string.Empty,
                PaymentStatus = string.Empty,
            };


            return newdata;
        }
        #endregion


        #region RemoveNullValuesFromInvoiceDetails
        /// <summary>
        /// Builds the empty-value template for InvoiceInfoResponse. Besides the receipt fields, it
        /// also clears RefundedItemId, Parent_InvoiceNumber, Language, IsRecurringPayment and
        /// UserId.
        /// </summary>
        private InvoiceInfoResponse RemoveNullValuesFromInvoiceDetails()
        {
            var newdata = new InvoiceInfoResponse
                     {

                         AmountChanges = 0.0,
                         AmountTender = 0.0,
                         SubTotalAmount = 0.0,
                         TaxAmount = 0.0,
                         TaxPercentage = 0.0,
                         TipAmount = 0.0,
                         TotalAmount = 0.0,

                         InvoiceNumber = string.Empty,
                         Id = 0,
                         ReceiptNumber = string.Empty,
                         Reason = string.Empty,
                         RefundedItemId = string.Empty,
                         Language = string.Empty,
                         CardNumber = string.Empty,
                         CompanyName = string.Empty,
                         CountryCode = string.Empty,
                         CustomerEmailId = string.Empty,
                         CustomerFirstName = string.Empty,
                         CustomerLastName = string.Empty,
                         IsRecurringPayment = false,
                         MerchantId = string.Empty,
                         MobileNumber = string.Empty,
                         PaymentMode = string.Empty,
                         PaymentStatus = string.Empty,
                         Parent_InvoiceNumber = string.Empty,
                         Longitude = string.Empty,
                         Latitude = string.Empty,
                         SendVia = string.Empty,
                         TenderType = string.Empty,
                         UserId = 0
                     };

            return newdata;
        }

        #endregion

        #region GetDigitalGiftCardDetailsByRequestId

        /// <summary>
        /// Builds the digital gift card view for a base64-encoded request id. The decoded id
        /// selects a row of VGetDigitalGiftCardDetails, whose owner is resolved to an active user,
        /// either directly or through an active sub-user with RoleID 1 and its parent. The balance
        /// comes from the GiftCard row. Then either the newest valid offer for the business fills
        /// the offer amounts and images, or, for a card without an offer, logo and background URLs
        /// are built and replaced by configured defaults when missing in S3. Any exception yields
        /// Failed with "Request id not found".
        /// </summary>
        public MobileDigitalGiftCardDetailsResponse GetDigitalGiftCardDetailsByRequestId(string RequestId)
        {

            MobileDigitalGiftCardDetailsResponse objDigitalGiftCardResponse = new MobileDigitalGiftCardDetailsResponse();
            ErrorLogging.GiftCardOfferLog("GetDigitalGiftCardDetailsByRequestId API called with RequestId:" + RequestId);
            // BucketPath is the URL prefix put in front of S3 keys in the response; the S3
            // existence checks below use the same keys without it.
            string BucketPath = ConfigurationManager.AppSettings["BucketPath"];
            string Header = "/Logo";
            try
            {
                using (MobileApp_Entities db = new MobileApp_Entities())
                {
                    // Decoding happens before the query, so the view is searched with the plain
                    // request id.
                    RequestId = EncryptManager.Base64Decode(RequestId);
                    // FirstOrDefault leaves ResponseData null when no row matches, which leads to
                    // the "Request id not found" branch below.
                    objDigitalGiftCardResponse.ResponseData = db.VGetDigitalGiftCardDetails.Where(x => x.RequestId == RequestId).Select(x => new DigitalGiftCardResponseData

                    {
                        GiftCardNumber = x.GiftCardNumber,
                        MobileNumber = x.PhoneNumber,
                        QRCode = x.QRCode,
                        Latitude = x.Latitude,
                        Longitude = x.Longitude,
                        EmailId = x.EmailId,
                        RequestId = x.RequestId,
                        MerchantId = x.MerchantId,
                        UserId = x.UserId,
                        IndustryTypes = x.IndustryTypes,
                        ObjectID = x.GiftCardObjectId,
                        MerchantName = x.MerchantName,
                        AppleNotificationMsg = x.AppleNotificationMsg,
                        WOMHeader = x.WOMHeader,
                        WOMMessage = x.WOMMessage,
                        BusinessName = x.BusinessName,
                        GiftCardBackGroundImage=x.GiftCardBackgroundImage

                    }).FirstOrDefault();

                    if (!object.Equals(objDigitalGiftCardResponse.ResponseData, null))
                    {
                        var UserId = objDigitalGiftCardResponse.ResponseData.UserId;
                        // The card's UserId may belong to a merchant or to a sub-user; an unknown
                        // or inactive User row sends control to the sub-user lookup.
                        var users = db.User.Where(x => x.UserId == UserId && x.IsActive).FirstOrDefault();
                        if (users == null)
                        {
                            // Only an active sub-user with RoleID 1 is accepted, and the card is
                            // then handled as belonging to that sub-user's parent user.
                            MobileUserDetails subUserDetail = db.MobileUserDetails.Where(x => x.SubUserId == UserId && x.RoleID == 1 && x.IsActive).FirstOrDefault();
                            if (subUserDetail == null)
                            {
                                // Failure fields are set here, and because users stays null, the
                                // else branch further down sets them again with the same values.
                                objDigitalGiftCardResponse.Message = "Invalid Subuser";
                                objDigitalGiftCardResponse.Status = MessageLog.Failed.ToString();
                                objDigitalGiftCardResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                            }
                            else
                            {
                                users = db.User.Where(x => x.UserId == subUserDetail.Parent_UserId && x.IsActive).FirstOrDefault();
                            }
                        }
                        if (users != null)
                        {
                            // Usp_GetUserDetailsById supplies the logo file name and user id used
                            // for the image paths. If it returns nothing, no balance or images are
                            // filled, yet the call still ends as Success.
                            var objUserDetails = db.Usp_GetUserDetailsById(users.UserId, objDigitalGiftCardResponse.ResponseData.IndustryTypes).FirstOrDefault();
                            if (!object.Equals(objUserDetails, null))
                            {
                                var giftCard = db.GiftCard.Where(x => x.GiftCardNumber == objDigitalGiftCardResponse.ResponseData.GiftCardNumber).FirstOrDefault();
                                // AvailableBalance starts as the card's AssignedAmount; a valid
                                // offer below overwrites it with the offer's AssignedAmount.
                                objDigitalGiftCardResponse.ResponseData.AvailableBalance = Convert.ToDecimal(giftCard.AssignedAmount);
                                objDigitalGiftCardResponse.ResponseData.TransactionType = giftCard.TransactionType;
                                // A card with an OfferId above zero shows offer data, and skips
                                // the merchant logo and background built in the else branch.
                                if (giftCard.OfferId > 0 && giftCard.OfferId != null)
                                {
                                    // Offers are matched by a merchant name equal to the card's
                                    // BusinessName and ordered by descending ID, so the most
                                    // recently added valid offer wins.
                                    List<GiftCardOfferAd> GiftCardOfferList = db.GiftCardOfferAd.Where(y => y.MerchantName == objDigitalGiftCardResponse.ResponseData.BusinessName).OrderByDescending(x => x.ID).ToList();

                                    foreach (var item in GiftCardOfferList)
                                    {
                                        // The stored procedure's first result is compared as text,
                                        // and only "1" counts as a valid offer. The loop stops at
                                        // the first valid offer; if none is valid, the offer
                                        // fields stay unset.
                                        var OfferCheckdemo1 = db.Ups_GiftCardOfferCheckdemo2(Convert.ToInt32(item.ID)).FirstOrDefault();
                                        if (OfferCheckdemo1.ToString() == "1")
                                        {
                                            objDigitalGiftCardResponse.ResponseData.OfferId = item.ID;
                                            objDigitalGiftCardResponse.ResponseData.StartDate = Convert.ToString(item.StartDate);
                                            objDigitalGiftCardResponse.ResponseData.EndDate = Convert.ToString(item.EndDate);
                                            objDigitalGiftCardResponse.ResponseData.AssignedAmount = item.AssignedAmount;
                                            objDigitalGiftCardResponse.ResponseData.OrderAmount = item.OrderAmount;
                                            objDigitalGiftCardResponse.ResponseData.IsPercentage = item.IsPercentage;
                                            objDigitalGiftCardResponse.ResponseData.IsCouponCard = item.IsCouponCard;
                                            objDigitalGiftCardResponse.ResponseData.applicableOn = item.applicableOn;
                                            objDigitalGiftCardResponse.ResponseData.BgImageUrl = item.BgImageUrl;
                                            objDigitalGiftCardResponse.ResponseData.LogoImageUrl = item.LogoImageUrl;
                                            objDigitalGiftCardResponse.ResponseData.MaxDiscount = Convert.ToDecimal(item.TotalAmountSpent);
                                            objDigitalGiftCardResponse.ResponseData.AvailableBalance = Convert.ToDecimal(item.AssignedAmount);
                                            // AvailableBalance, AvailableBalance2 and OfferAmount
                                            // all take the offer's AssignedAmount, while
                                            // MaxDiscount comes from TotalAmountSpent.
                                            objDigitalGiftCardResponse.ResponseData.AvailableBalance2 = Convert.ToDecimal(item.AssignedAmount);
                                            objDigitalGiftCardResponse.ResponseData.OfferAmount = Convert.ToDecimal(item.AssignedAmount);
                                            objDigitalGiftCardResponse.ResponseData.AppleNotification_Offer = item.AppleNotificationMsg;
                                            objDigitalGiftCardResponse.ResponseData.BackgroundImagePath = item.BgImageUrl;
                                            objDigitalGiftCardResponse.ResponseData.LogoImagePath = item.LogoImageUrl;
                                            objDigitalGiftCardResponse.ResponseData.AppleNotification_Offer = item.AppleNotificationMsg;
                                            // OfferDetails shows the amount as a percentage or in
                                            // dollars. For example, AssignedAmount 10 gives "10 %"
                                            // when IsPercentage is true and "$10" otherwise.
                                            if (objDigitalGiftCardResponse.ResponseData.IsPercentage)
                                            {
                                                objDigitalGiftCardResponse.ResponseData.OfferDetails = objDigitalGiftCardResponse.ResponseData.AssignedAmount.ToString() + " %";
                                            }
                                            else
                                            {
                                                objDigitalGiftCardResponse.ResponseData.OfferDetails = "$" + objDigitalGiftCardResponse.ResponseData.AssignedAmount.ToString();
                                            }
                                            ErrorLogging.GiftCardOfferLog("GetDigitalGiftCardDetailsByRequestId response: Offer is Valid: " + OfferCheckdemo1.ToString());
                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    // Background images sit under "GiftCard/<UserId>/GiftCard".
                                    // For example, user 42 with image "bg.png" gives BucketPath +
                                    // "GiftCard/42/GiftCard/bg.png".
                                    string path = $"GiftCard/{objUserDetails.UserId.ToString()}/GiftCard";
                                    objDigitalGiftCardResponse.ResponseData.LogoImagePath = BucketPath + users.UserId.ToString() + Header + "/" + (!string.IsNullOrEmpty(objUserDetails.LogoImagePath) ? objUserDetails.LogoImagePath : string.Empty);
                                    objDigitalGiftCardResponse.ResponseData.BackgroundImagePath = BucketPath + path + "/" + (!string.IsNullOrEmpty(objDigitalGiftCardResponse.ResponseData.GiftCardBackGroundImage) ? objDigitalGiftCardResponse.ResponseData.GiftCardBackGroundImage : string.Empty);
                                    //Check Images Exist in AWS or Not
                                    string ImagePath = users.UserId.ToString() + Header + "/" + objUserDetails.LogoImagePath;
                                    string bucketName = ConfigurationManager.AppSettings["BucketName"];
                                    // When the logo key is absent from the configured bucket, the
                                    // configured default logo URL replaces it; the background gets
                                    // the same treatment below.
                                    if (!S3Bucket.Exists(ImagePath, bucketName))
                                    {
                                        objDigitalGiftCardResponse.ResponseData.LogoImagePath = ConfigurationManager.AppSettings["BucketLogoImage"];
                                    }
                                    // The S3 key mirrors the background URL above, minus
                                    // BucketPath.
                                    string BackgroundImagepath = path + "/" + objDigitalGiftCardResponse.ResponseData.GiftCardBackGroundImage;
                                    if (!S3Bucket.Exists(BackgroundImagepath, bucketName))
                                    {
                                        objDigitalGiftCardResponse.ResponseData.BackgroundImagePath = ConfigurationManager.AppSettings["BucketBackgroundImage"];
                                    }
                                }
                            }

                            // Success is set whenever a user was resolved, whether or not the
                            // stored procedure returned details.
                            objDigitalGiftCardResponse.Status = MessageLog.Success.ToString();
                            objDigitalGiftCardResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                        }
                        else
                        {
                            objDigitalGiftCardResponse.Message = "Invalid Subuser";
                            objDigitalGiftCardResponse.Status = MessageLog.Failed.ToString();
                            objDigitalGiftCardResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                        }
                    }
                    else
                    {
                        objDigitalGiftCardResponse.Status = MessageLog.Failed.ToString();
                        objDigitalGiftCardResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                        objDigitalGiftCardResponse.Message = "Request id not found";
                    }
                }
            }

            catch (Exception ex)
            {
                objDigitalGiftCardResponse.Status = MessageLog.Failed.ToString();
                objDigitalGiftCardResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                objDigitalGiftCardResponse.Message = "Request id not found";
                ErrorLogging.LogError(ex);
                ErrorLogging.GiftCardOfferLog("GetDigitalGiftCardDetailsByRequestId Error Message: " + ex);
            }
            // This log line runs after both success and failure, including after the catch.
            ErrorLogging.GiftCardOfferLog("GetDigitalGiftCardDetailsByRequestId get successed");
            return objDigitalGiftCardResponse;

        }
        #endregion

        #region UpdateSignatureImageOfInvoice
        /// <summary>
        /// Uploads a base64 signature image for an invoice to S3 and stores the generated file name
        /// on the InvoiceDetails row. The user found through usp_MultipleMobileMerchantIdByEmailId
        /// with the parent user id only sets the message language; when no user is found, messages
        /// use an empty language. An upload failure returns before anything is saved. A request
        /// without a picture still saves, writing an empty name to the invoice's ImagePath.
        /// </summary>
        public UpdateImageResponseModel UpdateSignatureImageOfInvoice(ResendReceiptRequest resendReceiptRequest)
        {
            var responsemodel = new UpdateImageResponseModel();
            var updateIsImageResponse = new UpdateImageResponseData();
            string UserLanguage = string.Empty;
            string ImageUrl = resendReceiptRequest.Picture;

            string InvoiceNumber = resendReceiptRequest.InvoiceNumber;
            string name = string.Empty;


            try
            {
                string LoggedInUserName = resendReceiptRequest.LoggedInUserName;
                using (MobileApp_Entities db = new MobileApp_Entities())
                {
                    // The login name and parent user id together select the user whose language
                    // localizes every message below, including the one in the catch.
                    var objUserDetails = db.usp_MultipleMobileMerchantIdByEmailId(LoggedInUserName, resendReceiptRequest.ParentUserId).FirstOrDefault();
                    if (!object.Equals(objUserDetails, null))
                    {
                        UserLanguage = GetUserLanguage(Convert.ToInt32(objUserDetails.UserId), Convert.ToBoolean(objUserDetails.IsSubUser));
                    }
                    // The invoice is looked up by number alone, with no check against the user
                    // found above.
                    var result = db.InvoiceDetails.Where(x => x.InvoiceNumber == InvoiceNumber).FirstOrDefault();
                    if (!object.Equals(result, null))
                    {
                        if (!string.IsNullOrEmpty(ImageUrl))
                        {
                            string BucketPath = ConfigurationManager.AppSettings["BucketPath"];
                            // Only the png, jpg and jpeg data-URI prefixes are removed. Any other
                            // prefix remains, Convert.FromBase64String then throws, and the catch
                            // reports DataNotUpdated.
                            string base64Str = ImageUrl.Replace("data:image/png;base64,", string.Empty).Replace("data:image/jpg;base64,", string.Empty).Replace("data:image/jpeg;base64,", string.Empty);
                            var bytes = Convert.FromBase64String(base64Str);
                            Stream photo = new MemoryStream(bytes);
                            // A new GUID name keeps earlier signatures from being overwritten. The
                            // bytes are stored under a .jpeg name whatever their actual format.
                            name = Guid.NewGuid().ToString() + ".jpeg";
                            // The key prefix is "<InvoiceNumber>/SignatureImage", so invoice INV1
                            // gets BucketPath + "INV1/SignatureImage/<guid>.jpeg" as the returned
                            // ImagePath.
                            var Imagepath = result.InvoiceNumber + "/SignatureImage";
                            var IsUploaded = S3Bucket.sendMyFileToS3(photo, Imagepath, name);

                            if (IsUploaded)
                            {
                                updateIsImageResponse.ImageName = name;
                                if (string.IsNullOrWhiteSpace(updateIsImageResponse.ImageName))
                                {
                                    updateIsImageResponse.ImagePath = string.Empty;
                                    updateIsImageResponse.IsUpdated = false;
                                    responsemodel.Message = GenericHandler.GetResourceValue("InvalidImage", UserLanguage);
                                    responsemodel.Status = MessageLog.Failed.ToString();
                                    responsemodel.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                    return responsemodel;
                                }
                                else
                                {
                                    updateIsImageResponse.ImagePath = BucketPath + Imagepath + "/" + name;
                                    updateIsImageResponse.IsUpdated = true;
                                }
                            }
                            else
                            {
                                // When the upload reports failure, the method returns here, so the
                                // invoice row keeps its previous ImagePath.
                                responsemodel.Message = GenericHandler.GetResourceValue("ImageNotUploaded", UserLanguage);
                                responsemodel.Status = MessageLog.Failed.ToString();
                                responsemodel.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                return responsemodel;
                            }
                        }
                        else
                        {
                            updateIsImageResponse.IsUpdated = false;
                            updateIsImageResponse.ImagePath = string.Empty;
                        }
                        // Only the bare file name is persisted, and the full URL goes only into
                        // the response. With no picture, name is still empty, so this step clears
                        // the stored value.
                        result.ImagePath = name;
                        db.SaveChanges();
                        responsemodel.ResponseData = updateIsImageResponse;
                        responsemodel.Status = MessageLog.Success.ToString();
                        responsemodel.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                    }
                    else
                    {
                        updateIsImageResponse.IsUpdated = false;
                        updateIsImageResponse.ImagePath = string.Empty;
                        // An unknown invoice number is reported with the InvalidUserLoginName
                        // message.
                        responsemodel.Message = GenericHandler.GetResourceValue("InvalidUserLoginName", UserLanguage);
                        responsemodel.Status = MessageLog.Failed.ToString();
                        responsemodel.StatusCode = MobileAppStaticValue.statusCodeFailed;
                    }
                    db.Dispose();
                }

            }
            catch (Exception ex)
            {
                responsemodel.Message = GenericHandler.GetResourceValue("DataNotUpdated", UserLanguage);
                responsemodel.Status = MessageLog.Failed.ToString();
                responsemodel.StatusCode = MobileAppStaticValue.statusCodeFailed;
                ErrorLogging.LogError(ex);
            }
            return responsemodel;
        }
        #endregion

        #region UploadLogoImage
        /// <summary>
        /// Follows the same upload flow as UpdateSignatureImageOfInvoice, but for a user's logo.
        /// The user is found by email through usp_GetDataEmailId, the image is stored under
        /// "&lt;UserId&gt;/Logo", and the generated file name is saved to User.LogoImagePath. The
        /// response ImagePath is BucketPath + "&lt;UserId&gt;/Logo/&lt;guid&gt;.jpeg". A request
        /// without a picture saves an empty LogoImagePath.
        /// </summary>
        public UpdateImageResponseModel UploadLogoImage(string Picture, string LoggedInUserName)
        {
            var responsemodel = new UpdateImageResponseModel();
            var updateIsImageResponse = new UpdateImageResponseData();
            string UserLanguage = string.Empty;
            string ImageUrl = Picture;
            string LoggedInUserEmail = LoggedInUserName;
            string name = string.Empty;

            try
            {
                using (MobileApp_Entities db = new MobileApp_Entities())
                {
                    // The procedure's user id drives the language lookup, the User row lookup and
                    // the S3 key prefix.
                    var objUserDetails = db.usp_GetDataEmailId(LoggedInUserEmail).FirstOrDefault();
                    if (!object.Equals(objUserDetails, null))
                    {
                        UserLanguage = GetUserLanguage(Convert.ToInt32(objUserDetails.UserId), Convert.ToBoolean(objUserDetails.IsSubUser));
                    }

                    // The User row is read through this context so that LogoImagePath is set on a
                    // tracked entity and persisted by SaveChanges.
                    var result = db.User.Where(x => x.UserId == objUserDetails.UserId).FirstOrDefault();
                    if (!object.Equals(result, null))
                    {
                        if (!string.IsNullOrEmpty(ImageUrl))
                        {
                            string BucketPath = ConfigurationManager.AppSettings["BucketPath"];
                            string base64Str = ImageUrl.Replace("data:image/png;base64,", string.Empty).Replace("data:image/jpg;base64,", string.Empty).Replace("data:image/jpeg;base64,", string.Empty);
                            var bytes = Convert.FromBase64String(base64Str);
                            Stream photo = new MemoryStream(bytes);
                            name = Guid.NewGuid().ToString() + ".jpeg";
                            // This prefix matches the logo key that
                            // GetDigitalGiftCardDetailsByRequestId checks in S3, so a logo
                            // uploaded here is found there once its file name reaches that method.
                            var Imagepath = objUserDetails.UserId.ToString() + "/Logo";
                            var IsUploaded = S3Bucket.sendMyFileToS3(photo, Imagepath, name);

                            if (IsUploaded)
                            {
                                updateIsImageResponse.ImageName = name;
                                if (string.IsNullOrWhiteSpace(updateIsImageResponse.ImageName))
                                {
                                    updateIsImageResponse.ImagePath = string.Empty;
                                    updateIsImageResponse.IsUpdated = false;
                                    responsemodel.Message = GenericHandler.GetResourceValue("InvalidImage", UserLanguage);
                                    responsemodel.Status = MessageLog.Failed.ToString();
                                    responsemodel.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                    return responsemodel;
                                }
                                else
                                {
                                    updateIsImageResponse.ImagePath = BucketPath + Imagepath + "/" + name;
                                    updateIsImageResponse.IsUpdated = true;
                                }
                            }
                            else
                            {
                                // An upload failure returns before SaveChanges, so the user keeps
                                // the previous logo file name.
                                responsemodel.Message = GenericHandler.GetResourceValue("LogoNotUploaded", UserLanguage);
                                responsemodel.Status = MessageLog.Failed.ToString();
                                responsemodel.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                return responsemodel;
                            }

                        }
                        else
                        {
                            updateIsImageResponse.ImagePath = string.Empty;
                            updateIsImageResponse.IsUpdated = false;
                        }

                        // Only the file name is stored, so readers must rebuild the URL from
                        // BucketPath, the user id and "/Logo/".
                        result.LogoImagePath = name;
                        db.SaveChanges();
                        responsemodel.ResponseData = updateIsImageResponse;
                        responsemodel.Status = MessageLog.Success.ToString();
                        responsemodel.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                    }
                    else
                    {
                        updateIsImageResponse.ImagePath = string.Empty;
                        responsemodel.Message = GenericHandler.GetResourceValue("InvalidUserLoginName", UserLanguage);
                        responsemodel.Status = MessageLog.Failed.ToString();
                        responsemodel.StatusCode = MobileAppStaticValue.statusCodeFailed;
                    }
                }

            }
            catch (Exception ex)
            {
                // Decoding, upload and database exceptions all end here with the DataNotUpdated
                // message, in the user's language if it was already resolved.
                responsemodel.Message = GenericHandler.GetResourceValue("DataNotUpdated", UserLanguage);
                responsemodel.Status = MessageLog.Failed.ToString();
                responsemodel.StatusCode = MobileAppStaticValue.statusCodeFailed;
                ErrorLogging.LogError(ex);
            }
            return responsemodel;
        }
        #endregion
    }
}
