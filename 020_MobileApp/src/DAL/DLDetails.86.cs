/*
 * Two data-access methods of the partial DLDetails class. Each opens its own entity context per
 * call and reports the outcome through Status, StatusCode and Message on a response object rather
 * than by throwing. The first turns a base64-encoded request id into a digital gift card row. It
 * climbs from the card's user, or from a role-1 subuser to its parent, to an active account. It
 * then either copies the fields of a matching coupon, social or Yext offer onto the response, or
 * builds logo and background image URLs from bucket settings, using configured defaults when the
 * S3 object is missing. The second soft-deletes an open invoice for a user found by login name and
 * parent user id, and returns localized messages.
 */
using MobileApp.Model;
using MobileApp.Utility;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;

namespace MobileApp.DAL
{
    public partial class DLDetails
    {
        /// <summary>
        /// Looks up the digital gift card for an encoded request id and decorates it with offer or
        /// image data. OfferType is compared exactly, case-sensitively, against "IsCouponCard",
        /// "IsSocialOffer" and "IsYextOffer". Any other value leaves every offer field unset while
        /// the call can still report success. OffId is used only in the social branch, where it is
        /// matched against an offer's GeneateCode.
        /// </summary>
        public MobileDigitalGiftCardDetailsResponse GetDigitalGiftCardSocialOffersDetails(string RequestId, string OfferType,string OffId)
        {
            
            // The response is created before the try so that the success path, every failure
            // branch and the catch block all fill in and return this same object.
            MobileDigitalGiftCardDetailsResponse objDigitalGiftCardResponse = new MobileDigitalGiftCardDetailsResponse();
            // OFFID holds the OffId argument and is read only by the social-offer branch, both for
            // its empty check and inside the query.
            string OFFID = OffId;
            // The log records the request id in its encoded form, as received.
            ErrorLogging.GiftCardOfferLog("GetDigitalGiftCardOffersDetails API called with RequestId:" + RequestId);
            // bucketPath is concatenated directly with a user id or with "GiftCard/..." further
            // down, so any separator between them has to be part of the configured value.
            string bucketPath = ConfigurationManager.AppSettings["BucketPath"];
            // Because the folder starts with a slash, logo keys take the form
            // "{userId}/Logo/{file}".
            string logoFolder = "/Logo";
            try
            {
                // A single context serves every query in this method and is disposed when the
                // using block ends, whichever path is taken.
                using (MobileApp_Entities context = new MobileApp_Entities())
                {
                    // Decoding happens inside the try, so a malformed base64 value ends up in the
                    // catch block and is reported as "Request id not found".
                    string requestId = EncryptManager.Base64Decode(RequestId);
                    // Projects the view row for the decoded id into the response data.
                    // FirstOrDefault gives null when nothing matches. There is no ordering, so
                    // which row wins among duplicates is left to the database.
                    objDigitalGiftCardResponse.ResponseData = context.VGetDigitalGiftCardDetails.Where(x => x.RequestId == requestId).Select(x => new DigitalGiftCardResponseData
                    {
                        GiftCardNumber = x.GiftCardNumber,
                        MobileNumber = x.PhoneNumber,
                        EmailId = x.EmailId,
                        QRCode = x.QRCode,
                        Latitude = x.Latitude,
                        Longitude = x.Longitude,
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
                        GiftCardBackGroundImage = x.GiftCardBackgroundImage


                    }).FirstOrDefault();
                    // A null result means the request id matched no row, which leads to the failed
                    // "Request id not found" branch at the end.
                    if (!object.Equals(objDigitalGiftCardResponse.ResponseData, null))
                    {
                        int? userId = objDigitalGiftCardResponse.ResponseData.UserId;
                        // Only an active user account counts as a direct match for the card's
                        // UserId.
                        User user = context.User.Where(x => x.UserId == userId && x.IsActive == true).FirstOrDefault();
                        if (user == null)
                        {
                            // When no active user matches, the same id is tried as a subuser id,
                            // and only an active subuser row with RoleID 1 is accepted.
                            MobileUserDetails subUserDetail = context.MobileUserDetails.Where(x => x.SubUserId == userId && x.RoleID == 1 && x.IsActive == true).FirstOrDefault();
                            if (subUserDetail == null)
                            {
                                // These values are set but the method does not return here. user
                                // stays null, so the branch at the "Invalid Subuser" else below
                                // runs and writes the same failure values again.
                                objDigitalGiftCardResponse.Message = "Invalid Subuser";
                                objDigitalGiftCardResponse.Status = MessageLog.Failed.ToString();
                                objDigitalGiftCardResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                            }
                            else
                            {
                                // The subuser's parent becomes the account used from here on, but
                                // only if that parent is active. Otherwise user stays null and the
                                // result is "Invalid Subuser".
                                user = context.User.Where(x => x.UserId == subUserDetail.Parent_UserId && x.IsActive == true).FirstOrDefault();
                            }
                        }
                        // From this point user is the resolved account: the card owner itself or
                        // the parent of its role-1 subuser.
                        if (user != null)
                        {
                            // The stored procedure receives the resolved account id together with
                            // the card's industry types. If it returns no row, the whole offer and
                            // image block is skipped, yet the status below is still set to
                            // success.
                            Usp_GetUserDetailsById_Result userDetails = context.Usp_GetUserDetailsById(user.UserId, objDigitalGiftCardResponse.ResponseData.IndustryTypes).FirstOrDefault();
                            if (!object.Equals(userDetails, null))
                            {
                                //ST-635 Task-2386 Get Avaliable Balance
                                GiftCard giftCard = context.GiftCard.Where(x => x.GiftCardNumber == objDigitalGiftCardResponse.ResponseData.GiftCardNumber).FirstOrDefault();
                                // The balance starts as the gift card's own assigned amount.
                                // Whichever offer branch applies an offer later overwrites it with
                                // that offer's amount.
                                objDigitalGiftCardResponse.ResponseData.AvailableBalance = Convert.ToDecimal(giftCard.AssignedAmount);
                                objDigitalGiftCardResponse.ResponseData.TransactionType = giftCard.TransactionType;

                                // The card's own OfferId chooses the path. A positive value leads
                                // into the offer branches chosen by OfferType, while null or 0
                                // leads to the image-URL branch. For example, OfferId 0 builds
                                // bucket image paths and no offer is copied.
                                if (giftCard.OfferId != null && giftCard.OfferId > 0)
                                {
                                    // Coupon branch. Offers are matched on MerchantName equal to
                                    // the card's BusinessName and flagged as coupon cards.
                                    if (OfferType == "IsCouponCard")
                                    {
                                        // Candidates are sorted by ID descending, so the loop
                                        // tries the newest offer first.
                                        List<GiftCardOfferAd> giftCardOfferAd = context.GiftCardOfferAd.Where(y => y.MerchantName == objDigitalGiftCardResponse.ResponseData.BusinessName && y.IsCouponCard == true).OrderByDescending(x => x.ID).ToList();
                                        foreach (GiftCardOfferAd objOffer in giftCardOfferAd)//properties copying from existing giftcardoffer
                                        {
                                            //ST-1452-Task-2816
                                            string istatus = context.Ups_GiftCardOfferCheckdemo2(Convert.ToInt32(objOffer.ID)).FirstOrDefault();
                                            // The stored procedure returns a string per offer, and
                                            // only "1" accepts it. For example, with candidate IDs
                                            // 12, 9 and 5, where 12 returns "0" and 9 returns "1",
                                            // offer 9 is applied and 5 is never checked.
                                            if (istatus.ToString() == "1")
                                            {
                                                // The offer's id, dates (as strings), amounts, flags
                                                // and image URLs are copied onto the response.
                                                objDigitalGiftCardResponse.ResponseData.OfferId = objOffer.ID;
                                                objDigitalGiftCardResponse.ResponseData.StartDate = Convert.ToString(objOffer.StartDate);
                                                objDigitalGiftCardResponse.ResponseData.EndDate = Convert.ToString(objOffer.EndDate);
                                                objDigitalGiftCardResponse.ResponseData.AssignedAmount = objOffer.AssignedAmount;
                                                objDigitalGiftCardResponse.ResponseData.OrderAmount = objOffer.OrderAmount;
                                                objDigitalGiftCardResponse.ResponseData.IsPercentage = objOffer.IsPercentage;
                                                objDigitalGiftCardResponse.ResponseData.IsCouponCard = objOffer.IsCouponCard;
                                                objDigitalGiftCardResponse.ResponseData.applicableOn = objOffer.applicableOn;
                                                objDigitalGiftCardResponse.ResponseData.BgImageUrl = objOffer.BgImageUrl;
                                                objDigitalGiftCardResponse.ResponseData.LogoImageUrl = objOffer.LogoImageUrl;
                                                // MaxDiscount is read from the offer's
                                                // TotalAmountSpent column.
                                                objDigitalGiftCardResponse.ResponseData.MaxDiscount = Convert.ToDecimal(objOffer.TotalAmountSpent);

                                                //Task-2386
                                                objDigitalGiftCardResponse.ResponseData.AvailableBalance = Convert.ToDecimal(objOffer.AssignedAmount);
                                                // AvailableBalance, AvailableBalance2 and
                                                // OfferAmount all take the offer's AssignedAmount,
                                                // replacing the card balance set earlier.
                                                objDigitalGiftCardResponse.ResponseData.AvailableBalance2 = Convert.ToDecimal(objOffer.AssignedAmount);
                                                objDigitalGiftCardResponse.ResponseData.OfferAmount = Convert.ToDecimal(objOffer.AssignedAmount);

                                                objDigitalGiftCardResponse.ResponseData.AppleNotification_Offer = objOffer.AppleNotificationMsg;
                                                objDigitalGiftCardResponse.ResponseData.BackgroundImagePath = objOffer.BgImageUrl;
                                                objDigitalGiftCardResponse.ResponseData.LogoImagePath = objOffer.LogoImageUrl;
                                                objDigitalGiftCardResponse.ResponseData.AppleNotification_Offer = objOffer.AppleNotificationMsg;
                                                // OfferDetails is a display string. An
                                                // AssignedAmount of 15 gives "15 %" when
                                                // IsPercentage is true and "$15" otherwise, using
                                                // the current culture's number format.
                                                if (objDigitalGiftCardResponse.ResponseData.IsPercentage)
                                                {
                                                    objDigitalGiftCardResponse.ResponseData.OfferDetails = objDigitalGiftCardResponse.ResponseData.AssignedAmount.ToString() + " %";
                                                }
                                                else
                                                {
                                                    objDigitalGiftCardResponse.ResponseData.OfferDetails = "$" + objDigitalGiftCardResponse.ResponseData.AssignedAmount.ToString();
                                                }
                                                ErrorLogging.GiftCardOfferLog("GetDigitalGiftCardDetailsByRequestId response: Offer is Valid: " + istatus.ToString());
                                                // Stops at the first offer that passes the check, so
                                                // older offers cannot overwrite it.
                                                break;
                                            }

                                        }

                                        //ST-746-Task:2526
                                        GiftCardOfferAd giftCardOfferAd1 = context.GiftCardOfferAd.Where(y => y.MerchantName == objDigitalGiftCardResponse.ResponseData.BusinessName && y.MerchantName.Length == objDigitalGiftCardResponse.ResponseData.BusinessName.Length && y.IsCouponCard == true).OrderByDescending(x => x.ID).FirstOrDefault();
                                        // NoOffer defaults to "1" and becomes "0" only if some
                                        // coupon offer exists for the merchant. That lookup does
                                        // not call the validity procedure. For example, when the
                                        // loop found no valid offer but an older coupon exists,
                                        // NoOffer is "0" and the Expired fields describe that
                                        // newest coupon.
                                        objDigitalGiftCardResponse.ResponseData.NoOffer = "1";
                                        if (!object.Equals(giftCardOfferAd1, null) && giftCardOfferAd1.ID > 0)
                                        {
                                            // The Expired fields hold the newest coupon offer's
                                            // amount, percentage flag and image. Convert.ToBoolean
                                            // turns a null flag into false.
                                            objDigitalGiftCardResponse.ResponseData.ExpiredAssignedAmount = Convert.ToDecimal(giftCardOfferAd1.AssignedAmount);
                                            objDigitalGiftCardResponse.ResponseData.ExpiredIsPercentage = Convert.ToBoolean(giftCardOfferAd1.IsPercentage);
                                            objDigitalGiftCardResponse.ResponseData.ExpiredBgImage = giftCardOfferAd1.BgImageUrl.ToString();
                                            objDigitalGiftCardResponse.ResponseData.NoOffer = "0";
                                        }
                                    }
                                    else if(OfferType == "IsSocialOffer")
                                    {
                                        // Social branch. With an OffId, a single offer is looked
                                        // up by its code. Without one, the merchant's social
                                        // offers are listed instead.
                                        if (!string.IsNullOrEmpty(OFFID))
                                        {
                                            // Merchant names are compared after lowercasing,
                                            // trimming and removing spaces on both sides, so "Blue
                                            // Cafe " and "bluecafe" match. The offer must also be
                                            // flagged social and have GeneateCode equal to OFFID.
                                            // No validity procedure is called, and with no
                                            // ordering the first row the database returns is used.
                                            GiftCardOfferAd giftCardOfferAd = context.GiftCardOfferAd.Where(y => y.MerchantName.ToLower().Trim().Replace(" ", "") == objDigitalGiftCardResponse.ResponseData.BusinessName.ToLower().Trim().Replace(" ","") && y.MerchantName.ToLower().Trim().Replace(" ", "").Length == objDigitalGiftCardResponse.ResponseData.BusinessName.ToLower().Trim().Replace(" ","").Length && y.IsSocialOffer == true && y.GeneateCode == OFFID).FirstOrDefault();
                                            // When no offer matches, the offer fields stay unset
                                            // and the response still ends as success.
                                            if (!object.Equals(giftCardOfferAd, null))
                                            {
                                                objDigitalGiftCardResponse.ResponseData.OfferId = giftCardOfferAd.ID;
                                                objDigitalGiftCardResponse.ResponseData.StartDate = Convert.ToString(giftCardOfferAd.StartDate);
                                                objDigitalGiftCardResponse.ResponseData.EndDate = Convert.ToString(giftCardOfferAd.EndDate);
                                                objDigitalGiftCardResponse.ResponseData.AssignedAmount = giftCardOfferAd.AssignedAmount;
                                                objDigitalGiftCardResponse.ResponseData.OrderAmount = giftCardOfferAd.OrderAmount;
                                                objDigitalGiftCardResponse.ResponseData.IsPercentage = giftCardOfferAd.IsPercentage;
                                                objDigitalGiftCardResponse.ResponseData.IsCouponCard = giftCardOfferAd.IsCouponCard;
                                                // Convert.ToBoolean maps a null IsSocialOffer or
                                                // IsYextOffer to false.
                                                objDigitalGiftCardResponse.ResponseData.IsSocialOffer = Convert.ToBoolean(giftCardOfferAd.IsSocialOffer);
                                                objDigitalGiftCardResponse.ResponseData.IsYextOffer = Convert.ToBoolean(giftCardOfferAd.IsYextOffer);
                                                objDigitalGiftCardResponse.ResponseData.applicableOn = giftCardOfferAd.applicableOn;
                                                objDigitalGiftCardResponse.ResponseData.BgImageUrl = giftCardOfferAd.BgImageUrl;
                                                objDigitalGiftCardResponse.ResponseData.LogoImageUrl = giftCardOfferAd.LogoImageUrl;
                                                objDigitalGiftCardResponse.ResponseData.MaxDiscount = Convert.ToDecimal(giftCardOfferAd.TotalAmountSpent);

                                                //Task-2386
                                                objDigitalGiftCardResponse.ResponseData.AvailableBalance = Convert.ToDecimal(giftCardOfferAd.AssignedAmount);
                                                // As in the coupon branch, all three amount fields
                                                // take the offer's AssignedAmount.
                                                objDigitalGiftCardResponse.ResponseData.AvailableBalance2 = Convert.ToDecimal(giftCardOfferAd.AssignedAmount);
                                                objDigitalGiftCardResponse.ResponseData.OfferAmount = Convert.ToDecimal(giftCardOfferAd.AssignedAmount);

                                                objDigitalGiftCardResponse.ResponseData.AppleNotification_Offer = giftCardOfferAd.AppleNotificationMsg;
                                                objDigitalGiftCardResponse.ResponseData.BackgroundImagePath = giftCardOfferAd.BgImageUrl;
                                                objDigitalGiftCardResponse.ResponseData.LogoImagePath = giftCardOfferAd.LogoImageUrl;
                                                objDigitalGiftCardResponse.ResponseData.AppleNotification_Offer = giftCardOfferAd.AppleNotificationMsg;
                                                // Same "15 %" or "$15" formatting rule as the coupon
                                                // branch.
                                                if (objDigitalGiftCardResponse.ResponseData.IsPercentage)
                                                {
                                                    objDigitalGiftCardResponse.ResponseData.OfferDetails = objDigitalGiftCardResponse.ResponseData.AssignedAmount.ToString() + " %";
                                                }
                                                else
                                                {
                                                    objDigitalGiftCardResponse.ResponseData.OfferDetails = "$" + objDigitalGiftCardResponse.ResponseData.AssignedAmount.ToString();
                                                }
                                                ErrorLogging.GiftCardOfferLog("GetDigitalGiftCardDetailsByRequestId response: Offer is Valid: ");
                                            }
                                        }
                                        else
                                        {
                                            // Without an OffId, social offers are matched on
                                            // MerchantId equal to the RequestId argument as
                                            // received, not on the decoded requestId. They are
                                            // sorted newest first.
                                            List<GiftCardOfferAd> giftCardOfferAd = context.GiftCardOfferAd.Where(y => y.MerchantId == RequestId && y.IsSocialOffer == true).OrderByDescending(x => x.ID).ToList();
                                            if (!object.Equals(giftCardOfferAd, null))
                                            {
                                                // The loop body ends with break, so only the first
                                                // element, the highest ID, is copied, and no
                                                // validity check is made. An empty list copies
                                                // nothing.
                                                foreach (GiftCardOfferAd objOffer in giftCardOfferAd)//properties copying from existing giftcardoffer
                                                {
                                                    
                                                    // The fields copied here match the code-matched
                                                    // social branch above.
                                                    objDigitalGiftCardResponse.ResponseData.OfferId = objOffer.ID;
                                                    objDigitalGiftCardResponse.ResponseData.StartDate = Convert.ToString(objOffer.StartDate);
                                                    objDigitalGiftCardResponse.ResponseData.EndDate = Convert.ToString(objOffer.EndDate);
                                                    objDigitalGiftCardResponse.ResponseData.AssignedAmount = objOffer.AssignedAmount;
                                                    objDigitalGiftCardResponse.ResponseData.OrderAmount = objOffer.OrderAmount;
                                                    objDigitalGiftCardResponse.ResponseData.IsPercentage = objOffer.IsPercentage;
                                                    objDigitalGiftCardResponse.ResponseData.IsCouponCard = objOffer.IsCouponCard;
                                                    objDigitalGiftCardResponse.ResponseData.IsSocialOffer = Convert.ToBoolean(objOffer.IsSocialOffer);
                                                    objDigitalGiftCardResponse.ResponseData.IsYextOffer = Convert.ToBoolean(objOffer.IsYextOffer);
                                                    objDigitalGiftCardResponse.ResponseData.applicableOn = objOffer.applicableOn;
                                                    objDigitalGiftCardResponse.ResponseData.BgImageUrl = objOffer.BgImageUrl;
                                                    objDigitalGiftCardResponse.ResponseData.LogoImageUrl = objOffer.LogoImageUrl;
                                                    objDigitalGiftCardResponse.ResponseData.MaxDiscount = Convert.ToDecimal(objOffer.TotalAmountSpent);

                                                    //Task-2386
                                                    objDigitalGiftCardResponse.ResponseData.AvailableBalance = Convert.ToDecimal(objOffer.AssignedAmount);
                                                    objDigitalGiftCardResponse.ResponseData.AvailableBalance2 = Convert.ToDecimal(objOffer.AssignedAmount);
                                                    objDigitalGiftCardResponse.ResponseData.OfferAmount = Convert.ToDecimal(objOffer.AssignedAmount);

                                                    objDigitalGiftCardResponse.ResponseData.AppleNotification_Offer = objOffer.AppleNotificationMsg;
                                                    objDigitalGiftCardResponse.ResponseData.BackgroundImagePath = objOffer.BgImageUrl;
                                                    objDigitalGiftCardResponse.ResponseData.LogoImagePath = objOffer.LogoImageUrl;
                                                    objDigitalGiftCardResponse.ResponseData.AppleNotification_Offer = objOffer.AppleNotificationMsg;
                                                    // Same percent or dollar formatting for
                                                    // OfferDetails.
                                                    if (objDigitalGiftCardResponse.ResponseData.IsPercentage)
                                                    {
                                                        objDigitalGiftCardResponse.ResponseData.OfferDetails = objDigitalGiftCardResponse.ResponseData.AssignedAmount.ToString() + " %";
                                                    }
                                                    else
                                                    {
                                                        objDigitalGiftCardResponse.ResponseData.OfferDetails = "$" + objDigitalGiftCardResponse.ResponseData.AssignedAmount.ToString();
                                                    }
                                                    ErrorLogging.GiftCardOfferLog("GetDigitalGiftCardDetailsByRequestId response: Offer is Valid: ");
                                                    // Leaves the loop after the first offer.
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    else if (OfferType == "IsYextOffer")
                                    {
                                        // Yext branch. Offers need an exact MerchantName match and
                                        // IsYextOffer set, and are sorted newest first.
                                        List<GiftCardOfferAd> giftCardOfferAd = context.GiftCardOfferAd.Where(y => y.MerchantName == objDigitalGiftCardResponse.ResponseData.BusinessName && y.MerchantName.Length == objDigitalGiftCardResponse.ResponseData.BusinessName.Length && y.IsYextOffer == true).OrderByDescending(x => x.ID).ToList();
                                        foreach (GiftCardOfferAd objOffer in giftCardOfferAd)//properties copying from existing giftcardoffer
                                        {
                                            // Each candidate goes through the same validity
                                            // procedure as in the coupon branch. The first one
                                            // returning "1" is applied.
                                            string istatus = context.Ups_GiftCardOfferCheckdemo2(Convert.ToInt32(objOffer.ID)).FirstOrDefault();
                                            if (istatus.ToString() == "1")
                                            {
                                                objDigitalGiftCardResponse.ResponseData.OfferId = objOffer.ID;
                                                objDigitalGiftCardResponse.ResponseData.StartDate = Convert.ToString(objOffer.StartDate);
                                                objDigitalGiftCardResponse.ResponseData.EndDate = Convert.ToString(objOffer.EndDate);
                                                objDigitalGiftCardResponse.ResponseData.AssignedAmount = objOffer.AssignedAmount;
                                                objDigitalGiftCardResponse.ResponseData.OrderAmount = objOffer.OrderAmount;
                                                objDigitalGiftCardResponse.ResponseData.IsPercentage = objOffer.IsPercentage;
                                                objDigitalGiftCardResponse.ResponseData.IsCouponCard = objOffer.IsCouponCard;
                                                objDigitalGiftCardResponse.ResponseData.IsSocialOffer = Convert.ToBoolean(objOffer.IsSocialOffer);
                                                objDigitalGiftCardResponse.ResponseData.IsYextOffer = Convert.ToBoolean(objOffer.IsYextOffer);
                                                objDigitalGiftCardResponse.ResponseData.applicableOn = objOffer.applicableOn;
                                                objDigitalGiftCardResponse.ResponseData.BgImageUrl = objOffer.BgImageUrl;
                                                objDigitalGiftCardResponse.ResponseData.LogoImageUrl = objOffer.LogoImageUrl;
                                                objDigitalGiftCardResponse.ResponseData.MaxDiscount = Convert.ToDecimal(objOffer.TotalAmountSpent);

                                                //Task-2386
                                                objDigitalGiftCardResponse.ResponseData.AvailableBalance = Convert.ToDecimal(objOffer.AssignedAmount);
                                                objDigitalGiftCardResponse.ResponseData.AvailableBalance2 = Convert.ToDecimal(objOffer.AssignedAmount);
                                                objDigitalGiftCardResponse.ResponseData.OfferAmount = Convert.ToDecimal(objOffer.AssignedAmount);

                                                objDigitalGiftCardResponse.ResponseData.AppleNotification_Offer = objOffer.AppleNotificationMsg;
                                                objDigitalGiftCardResponse.ResponseData.BackgroundImagePath = objOffer.BgImageUrl;
                                                objDigitalGiftCardResponse.ResponseData.LogoImagePath = objOffer.LogoImageUrl;
                                                objDigitalGiftCardResponse.ResponseData.AppleNotification_Offer = objOffer.AppleNotificationMsg;
                                                // Same "15 %" or "$15" display rule.
                                                if (objDigitalGiftCardResponse.ResponseData.IsPercentage)
                                                {
                                                    objDigitalGiftCardResponse.ResponseData.OfferDetails = objDigitalGiftCardResponse.ResponseData.AssignedAmount.ToString() + " %";
                                                }
                                                else
                                                {
                                                    objDigitalGiftCardResponse.ResponseData.OfferDetails = "$" + objDigitalGiftCardResponse.ResponseData.AssignedAmount.ToString();
                                                }
                                                ErrorLogging.GiftCardOfferLog("GetDigitalGiftCardDetailsByRequestId response: Offer is Valid: " + istatus.ToString());
                                                // The first valid Yext offer wins, and the loop
                                                // stops.
                                                break;
                                            }

                                        }
                                    }
                                }
                                else
                                {

                                    // The background folder is built from userDetails.UserId, for
                                    // example "GiftCard/42/GiftCard" for id 42. The logo path
                                    // below uses user.UserId instead.
                                    string giftCardResult = ("GiftCard" + "/" + userDetails.UserId + "/GiftCard");
                                    // The logo URL is bucketPath + "{userId}/Logo/{file}". For
                                    // user 42 with "logo.png" it is bucketPath +
                                    // "42/Logo/logo.png". An empty file name leaves a trailing
                                    // slash.
                                    objDigitalGiftCardResponse.ResponseData.LogoImagePath = bucketPath + user.UserId + logoFolder + "/" + (!string.IsNullOrEmpty(userDetails.LogoImagePath) ? userDetails.LogoImagePath : string.Empty);
                                    // The background URL is bucketPath +
                                    // "GiftCard/42/GiftCard/bg.png" for the same user and a
                                    // background named "bg.png". An empty name again leaves a
                                    // trailing slash.
                                    objDigitalGiftCardResponse.ResponseData.BackgroundImagePath = bucketPath + giftCardResult + "/" + (!string.IsNullOrEmpty(objDigitalGiftCardResponse.ResponseData.GiftCardBackGroundImage) ? objDigitalGiftCardResponse.ResponseData.GiftCardBackGroundImage : string.Empty);
                                    // The existence check uses the same key without the bucket URL
                                    // prefix. A missing logo name is concatenated as empty.
                                    var LogoImagpath = user.UserId + logoFolder + "/" + userDetails.LogoImagePath;
                                    var BucketName = ConfigurationManager.AppSettings["BucketName"];
                                    // When the logo object is not in the configured bucket, the
                                    // URL is replaced by the BucketLogoImage setting.
                                    bool existsLogoImage = ElvaDor.Utility.S3Bucket.Exists(LogoImagpath, BucketName);
                                    if (!existsLogoImage)
                                    {
                                        objDigitalGiftCardResponse.ResponseData.LogoImagePath = ConfigurationManager.AppSettings["BucketLogoImage"];
                                    }
                                    // The background key is built the same way, and the
                                    // BucketBackgroundImage setting stands in when the object does
                                    // not exist.
                                    var BackgroundImagePath = giftCardResult + "/" + objDigitalGiftCardResponse.ResponseData.GiftCardBackGroundImage;
                                    bool existsBackgroundImage = ElvaDor.Utility.S3Bucket.Exists(BackgroundImagePath, BucketName);
                                    if (!existsBackgroundImage)
                                    {
                                        objDigitalGiftCardResponse.ResponseData.BackgroundImagePath = ConfigurationManager.AppSettings["BucketBackgroundImage"];
                                    }
                                    //ST-746-Task:2526
                                    GiftCardOfferAd giftCardOfferAd1 = context.GiftCardOfferAd.Where(y => y.MerchantName == objDigitalGiftCardResponse.ResponseData.BusinessName && y.MerchantName.Length == objDigitalGiftCardResponse.ResponseData.BusinessName.Length && y.IsCouponCard == true).OrderByDescending(x => x.ID).FirstOrDefault();
                                    // Same rule as in the coupon branch. NoOffer is "1" unless a
                                    // coupon offer exists for the exact merchant name, in which
                                    // case it becomes "0" and the Expired fields are filled from
                                    // the newest one.
                                    objDigitalGiftCardResponse.ResponseData.NoOffer = "1";
                                    if (!object.Equals(giftCardOfferAd1, null) && giftCardOfferAd1.ID > 0)
                                    {
                                        // The Expired fields come from the newest coupon offer,
                                        // regardless of whether it is still valid.
                                        objDigitalGiftCardResponse.ResponseData.ExpiredAssignedAmount = Convert.ToDecimal(giftCardOfferAd1.AssignedAmount);
                                        objDigitalGiftCardResponse.ResponseData.ExpiredIsPercentage = Convert.ToBoolean(giftCardOfferAd1.IsPercentage);
                                        objDigitalGiftCardResponse.ResponseData.ExpiredBgImage = giftCardOfferAd1.LogoImageUrl.ToString();
                                        objDigitalGiftCardResponse.ResponseData.NoOffer = "0";
                                    }

                                }

                            }
                            // Success is reported whenever an account was resolved, even if the
                            // details procedure returned nothing or no offer matched.
                            objDigitalGiftCardResponse.Status = MessageLog.Success.ToString();
                            objDigitalGiftCardResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;

                        }
                        else
                        {
                            // Reached when neither an active user nor an active parent of a role-1
                            // subuser was found.
                            objDigitalGiftCardResponse.Message = "Invalid Subuser";
                            objDigitalGiftCardResponse.Status = MessageLog.Failed.ToString();
                            objDigitalGiftCardResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                        }

                    }
                    else
                    {
                        // The decoded id matched no gift card row.
                        objDigitalGiftCardResponse.Status = MessageLog.Failed.ToString();
                        objDigitalGiftCardResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                        objDigitalGiftCardResponse.Message = "Request id not found";
                    }
                }
            }
            catch (Exception ex)
            {
                // Every exception, whether from decoding, a query, a stored procedure or an S3
                // check, is reported to the caller as "Request id not found". The details go to
                // both the general error log and the gift card offer log.
                objDigitalGiftCardResponse.Status = MessageLog.Failed.ToString();
                objDigitalGiftCardResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                objDigitalGiftCardResponse.Message = "Request id not found";
                ErrorLogging.LogError(ex);
                ErrorLogging.GiftCardOfferLog("GetDigitalGiftCardDetailsByRequestIdforoffer Error Message: " + ex);
            }
            // This log line runs on every return path, including failures and the catch block.
            ErrorLogging.GiftCardOfferLog("GetDigitalGiftCardDetailsByRequestIdforoffer get successed");
            return objDigitalGiftCardResponse;
        }


        /// <summary>
        /// Soft-deletes an open invoice after resolving the requesting user. Every outcome is
        /// returned as a localized Message and Status plus a numeric StatusCode, and exceptions are
        /// caught at two levels and logged.
        /// </summary>
        public DeleteOpenOrderResponse DeleteOpenOrder(DeleteOpenOrderRequest request)
        {
            // The language stays empty until the user is resolved. The invalid-user message, and
            // any failure before that point, are looked up with this empty value.
            string userLanguage = string.Empty;
            DeleteOpenOrderResponse deleteOpenOrderResponse = new DeleteOpenOrderResponse();
            // The initial instance is replaced by the query result before it is used.
            InvoiceDetails objInvoiceDetails = new InvoiceDetails();
            usp_MultipleMobileMerchantIdByEmailId_Result userResult;
            // The outer try covers creating and disposing the context. The inner try covers the
            // queries and the save.
            try
            {
                using (MobileApp_Entities context = new MobileApp_Entities())
                {
                    try
                    {
                        // The stored procedure resolves the caller from the login name and parent
                        // user id, and only its first row is used.
                        userResult = context.usp_MultipleMobileMerchantIdByEmailId(request.LoggedInUserName, request.ParentUserId).FirstOrDefault();
                        if (!object.Equals(userResult, null))
                        {
                            // The language depends on the resolved id and whether it is a subuser.
                            // Convert.ToInt32 and Convert.ToBoolean turn null values into 0 and
                            // false.
                            userLanguage = GetUserLanguage(Convert.ToInt32(userResult.UserId), Convert.ToBoolean(userResult.IsSubUser));
                            // A null or empty invoice number is answered with OrderNotDeleted, and
                            // no query is made.
                            if (!string.IsNullOrEmpty(request.InvoiceNumber))
                            {
                                // Only an invoice that is not deleted and whose PaymentStatus is
                                // exactly "open" qualifies. Deleting the same invoice a second
                                // time therefore returns OrderNotDeleted.
                                objInvoiceDetails = context.InvoiceDetails.Where(x => x.InvoiceNumber == request.InvoiceNumber && x.IsDeleted == false && x.PaymentStatus == "open").FirstOrDefault();
                                if (objInvoiceDetails != null)
                                {
                                    // This is a soft delete: the row stays and only IsDeleted is
                                    // set, and SaveChanges writes that flag.
                                    objInvoiceDetails.IsDeleted = true;
                                    context.SaveChanges();
                                    // Unlike the gift card method, the Status text here also comes
                                    // from localized resources, keyed "Success" or "Failed".
                                    deleteOpenOrderResponse.Message = GenericHandler.GetResourceValue("OrderDeletedSuccessfully", userLanguage); ;
                                    deleteOpenOrderResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                                    deleteOpenOrderResponse.Status = GenericHandler.GetResourceValue("Success", userLanguage); ;
                                }
                                else
                                {
                                    // No open, undeleted invoice with this number exists.
                                    deleteOpenOrderResponse.Message = GenericHandler.GetResourceValue("OrderNotDeleted", userLanguage); ;
                                    deleteOpenOrderResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                    deleteOpenOrderResponse.Status = GenericHandler.GetResourceValue("Failed", userLanguage); ;
                                }
                            }
                            else
                            {
                                deleteOpenOrderResponse.Message = GenericHandler.GetResourceValue("OrderNotDeleted", userLanguage); ;
                                deleteOpenOrderResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                deleteOpenOrderResponse.Status = GenericHandler.GetResourceValue("Failed", userLanguage); ;
                            }
                        }
                        else
                        {
                            // The login name and parent id did not resolve to a user.
                            deleteOpenOrderResponse.Message = GenericHandler.GetResourceValue("invalidUser", userLanguage); ;
                            deleteOpenOrderResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                            deleteOpenOrderResponse.Status = GenericHandler.GetResourceValue("Failed", userLanguage); ;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Errors from the queries or from SaveChanges are logged and reported as
                        // OrderNotDeleted while the context is still open.
                        ErrorLogging.LogError(ex);
                        deleteOpenOrderResponse.Message = GenericHandler.GetResourceValue("OrderNotDeleted", userLanguage); ;
                        deleteOpenOrderResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                        deleteOpenOrderResponse.Status = GenericHandler.GetResourceValue("Failed", userLanguage); ;
                    }
                }
            }
            catch (Exception ex)
            {
                // Covers errors outside the inner block, such as creating or disposing the
                // context. These return the same localized failure.
                deleteOpenOrderResponse.Message = GenericHandler.GetResourceValue("OrderNotDeleted", userLanguage); ;
                deleteOpenOrderResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                deleteOpenOrderResponse.Status = GenericHandler.GetResourceValue("Failed", userLanguage); ;
                ErrorLogging.LogError(ex);
            }
            // The response always carries a message and a status code, whichever branch was taken.
            return deleteOpenOrderResponse;
        }
    }
    
}
