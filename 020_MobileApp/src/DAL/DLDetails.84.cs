/*
 * Resolves a Base64-encoded gift card request id to its card, merchant owner and offer details,
 * and returns them in one response object whose Status, StatusCode and Message carry the outcome.
 * The decoded id selects a row of the gift card details view. That row's UserId is mapped to an
 * active user, either directly or through the parent of an active role-1 sub-user, and that user's
 * details gate the rest. When the gift card has an OfferId above zero, a branch chosen by
 * OfferType copies the first offer the offer-check procedure accepts; otherwise image paths are
 * built from configured bucket settings with fallbacks. Exceptions raised during the lookup are
 * logged and reported as a failed lookup.
 */
#region Namespace
using MobileApp.Model;
using MobileApp.Utility;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Web.UI.WebControls;
using ElvaDor.Utility;
#endregion

namespace MobileApp.DAL
{
    /// <summary>
    /// DigitalGiftCardDetails Data Access class.
    /// </summary>
    public partial class DLDetails
    {
        #region Class region

        /// <summary>
        /// Get Digital GiftCard DetailsByRequestId for Offer.
        /// </summary>
        /// <param name="RequestId">RequestId</param>
        /// <returns>Returns detail of Digital GiftCard</returns>
        public MobileDigitalGiftCardDetailsResponse GetDigitalGiftCardDetailsByRequestIdforOffer(String RequestId, string OfferType)
        {
            // Created before the try so the catch block and the final return can fill in and
            // return the same instance, even when the lookup fails part way.
            MobileDigitalGiftCardDetailsResponse objDigitalGiftCardResponse = new MobileDigitalGiftCardDetailsResponse();

            // The id is logged in its encoded form, as received, before any decoding or database
            // access.
            ErrorLogging.GiftCardOfferLog("GetDigitalGiftCardDetailsByRequestId API called with RequestId:" + RequestId );
            // Read outside the try, so a missing setting does not stop the method. It is later
            // concatenated directly in front of user ids, so the configured value needs its own
            // trailing separator for the resulting paths to be well formed.
            string bucket = ConfigurationManager.AppSettings["BucketPath"];
            // Subfolder appended after the user id when building the logo path and the logo key
            // used for the bucket existence check.
            String subfolderpath = "/Logo";
            try
            {
                // The context is disposed when this block exits, including on the early returns of
                // the social and SMS expiry checks.
                using (MobileApp_Entities _entity = new MobileApp_Entities())
                {
                    // The view is searched with the decoded text. An id that does not decode, or
                    // decodes to no row, ends in "Request id not found" either way: through the
                    // catch block or the else branch at the end.
                    string strrequestId = EncryptManager.Base64Decode(RequestId);
                    // Only the first matching view row is projected. If several rows share a
                    // RequestId, which one is returned depends on the database's order, because no
                    // ordering is applied.
                    objDigitalGiftCardResponse.ResponseData = _entity.VGetDigitalGiftCardDetails.Where(x => x.RequestId == strrequestId)
                        .Select(x => new DigitalGiftCardResponseData()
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
                    // Everything below needs a view row; with none, the outer else reports
                    // "Request id not found".
                    if (!object.Equals(objDigitalGiftCardResponse.ResponseData, null))
                    {
                        // First tries to treat the card's UserId as an active top-level user.
                        User userDetails = _entity.User.Where(x => x.UserId == objDigitalGiftCardResponse.ResponseData.UserId && x.IsActive).FirstOrDefault();
                        if(userDetails == null)
                        {
                            // Fallback when no active user has that id: the id is looked up as an
                            // active sub-user with RoleID 1, and the owning account is taken from
                            // its Parent_UserId.
                            MobileUserDetails subUserDetail = _entity.MobileUserDetails.Where(
                                x => x.SubUserId == objDigitalGiftCardResponse.ResponseData.UserId 
                                && x.RoleID == 1
                                && x.IsActive).FirstOrDefault();
                            // When no qualifying sub-user exists, the failure fields are set here.
                            // Because userDetails stays null, the else branch further down sets
                            // the same "Invalid Subuser" values again.
                            if (subUserDetail == null)
                            {
                                objDigitalGiftCardResponse.Message = "Invalid Subuser";
                                objDigitalGiftCardResponse.Status = MessageLog.Failed.ToString();
                                objDigitalGiftCardResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                            }
                            else
                                userDetails = _entity.User.Where(x => x.UserId == subUserDetail.Parent_UserId 
                                && x.IsActive).FirstOrDefault();
                        }

                        // Reached only when an active owner was found, directly or through the
                        // sub-user's parent. Any other case falls to the "Invalid Subuser" branch.
                        if (userDetails != null)
                        {
                            // The stored procedure is called with the resolved owner's id and the
                            // card's IndustryTypes. If it returns no row, all offer and image
                            // handling is skipped, but Status is still set to Success below.
                            var objUserResult = _entity.Usp_GetUserDetailsById(userDetails.UserId, objDigitalGiftCardResponse.ResponseData.IndustryTypes).FirstOrDefault();
                            if (!object.Equals(objUserResult, null))
                            {
                                // The card is matched by GiftCardNumber from the view row. A
                                // missing card makes the next line throw, which ends in the
                                // generic catch.
                                GiftCard objGiftCardDetails = _entity.GiftCard.Where(x => x.GiftCardNumber == objDigitalGiftCardResponse.ResponseData.GiftCardNumber).FirstOrDefault();
                                // Starting balance comes from the card's AssignedAmount. It is
                                // overwritten with the offer's amount whenever an offer branch
                                // below accepts an offer.
                                objDigitalGiftCardResponse.ResponseData.AvailableBalance = Convert.ToDecimal(objGiftCardDetails.AssignedAmount);
                                objDigitalGiftCardResponse.ResponseData.TransactionType = objGiftCardDetails.TransactionType;
                                // An explicit OfferType from the caller wins. Only when it is null
                                // or empty is it inferred from the card's flags, checked in a
                                // fixed priority: coupon, then social, then Yext, then SMS. A card
                                // with both IsCouponCard and IsSmsOffer set is treated as a coupon
                                // card.
                                if (string.IsNullOrEmpty(OfferType))
                                {
                                    // If no flag is true, OfferType stays empty. In that case no
                                    // branch below matches, even when OfferId is positive.
                                    if (objGiftCardDetails.IsCouponCard == true)
                                        OfferType = "IsCouponCard";
                                    else if (objGiftCardDetails.IsSocialOffer == true)
                                        OfferType = "IsSocialOffer";
                                    else if (objGiftCardDetails.IsYextOffer == true)
                                        OfferType = "IsYextOffer";
                                    else if (objGiftCardDetails.IsSmsOffer == true)
                                        OfferType = "IsSmsOffer";
                                }
                                // A positive OfferId selects offer processing. Zero or less takes
                                // the else branch, which builds image paths and reports the
                                // merchant's latest coupon offer as the expired-offer fallback. An
                                // OfferType matching none of the four strings leaves the response
                                // without offer fields but still marks it Success.
                                if (objGiftCardDetails.OfferId > 0)
                                {
                                    // Coupon branch: it copies a valid offer if one passes the
                                    // check, and it always fills the Expired* and NoOffer fields
                                    // for the card's own offer.
                                    if (OfferType == "IsCouponCard")
                                    {
                                        // The candidates are limited to coupon offers for this
                                        // merchant whose ID equals the card's OfferId, so the list
                                        // holds at most the rows with that one ID. The descending
                                        // order only matters if IDs repeat.
                                        List<GiftCardOfferAd> getGiftOfferCardSettings = _entity.GiftCardOfferAd.Where(y => y.MerchantName == objDigitalGiftCardResponse.ResponseData.BusinessName && y.IsCouponCard == true && y.ID == objGiftCardDetails.OfferId).OrderByDescending(x => x.ID).ToList();
                                        foreach (var giftOffer in getGiftOfferCardSettings)
                                        {
                                            // Each candidate is validated by the stored procedure.
                                            // Its first result is compared as text with "1", and
                                            // any other value leaves the offer unapplied.
                                            var response = _entity.Ups_GiftCardOfferCheckdemo2(Convert.ToInt32(giftOffer.ID)).FirstOrDefault();
                                            // Only the first candidate returning "1" is copied;
                                            // the break stops further checks. If none passes, the
                                            // response keeps the card-level values set above.
                                            if (response.ToString() == "1")
                                            {
                                                objDigitalGiftCardResponse.ResponseData.OfferId = giftOffer.ID;
                                                objDigitalGiftCardResponse.ResponseData.StartDate = Convert.ToString(giftOffer.StartDate);
                                                objDigitalGiftCardResponse.ResponseData.EndDate = Convert.ToString(giftOffer.EndDate);
                                                objDigitalGiftCardResponse.ResponseData.AssignedAmount = giftOffer.AssignedAmount;
                                                objDigitalGiftCardResponse.ResponseData.OrderAmount = giftOffer.OrderAmount;
                                                objDigitalGiftCardResponse.ResponseData.IsPercentage = giftOffer.IsPercentage;
                                                objDigitalGiftCardResponse.ResponseData.IsCouponCard = giftOffer.IsCouponCard;
                                                objDigitalGiftCardResponse.ResponseData.applicableOn = giftOffer.applicableOn;
                                                objDigitalGiftCardResponse.ResponseData.BgImageUrl = giftOffer.BgImageUrl;
                                                objDigitalGiftCardResponse.ResponseData.LogoImageUrl = giftOffer.LogoImageUrl;
                                                // MaxDiscount is filled from the offer's
                                                // TotalAmountSpent. The three balance fields that
                                                // follow all take the offer's AssignedAmount.
                                                objDigitalGiftCardResponse.ResponseData.MaxDiscount = Convert.ToDecimal(giftOffer.TotalAmountSpent);
                                                objDigitalGiftCardResponse.ResponseData.AvailableBalance = Convert.ToDecimal(giftOffer.AssignedAmount);
                                                objDigitalGiftCardResponse.ResponseData.AvailableBalance2 = Convert.ToDecimal(giftOffer.AssignedAmount);
                                                objDigitalGiftCardResponse.ResponseData.OfferAmount = Convert.ToDecimal(giftOffer.AssignedAmount);
                                                objDigitalGiftCardResponse.ResponseData.AppleNotification_Offer = giftOffer.AppleNotificationMsg;
                                                objDigitalGiftCardResponse.ResponseData.BackgroundImagePath = giftOffer.BgImageUrl;
                                                objDigitalGiftCardResponse.ResponseData.LogoImagePath = giftOffer.LogoImageUrl;
                                                objDigitalGiftCardResponse.ResponseData.AppleNotification_Offer = giftOffer.AppleNotificationMsg;
                                                // Formats the offer for display. For example, an
                                                // AssignedAmount of 15 gives "15 %" when
                                                // IsPercentage is true, and "$15" when it is false
                                                // or null.
                                                if (objDigitalGiftCardResponse.ResponseData.IsPercentage == true)
                                                {
                                                    objDigitalGiftCardResponse.ResponseData.OfferDetails = objDigitalGiftCardResponse.ResponseData.AssignedAmount.ToString() + " %";
                                                }
                                                else
                                                {
                                                    objDigitalGiftCardResponse.ResponseData.OfferDetails = "$" + objDigitalGiftCardResponse.ResponseData.AssignedAmount.ToString();
                                                }
                                                ErrorLogging.GiftCardOfferLog("GetDigitalGiftCardDetailsByRequestId response: Offer is Valid: " + response.ToString());
                                                // Leaves the loop once a valid offer has been
                                                // applied.
                                                break;
                                            }
                                      }

                                        // Reloads the card's coupon offer without the validity
                                        // check, this time also requiring the merchant name
                                        // lengths to be equal. Its values feed the Expired*
                                        // fields, so the client still gets the offer terms when
                                        // the check rejected it.
                                        GiftCardOfferAd getGiftOfferSettings = _entity.GiftCardOfferAd.Where(y => y.MerchantName == objDigitalGiftCardResponse.ResponseData.BusinessName && y.MerchantName.Length == objDigitalGiftCardResponse.ResponseData.BusinessName.Length && y.IsCouponCard == true && y.ID == objGiftCardDetails.OfferId).FirstOrDefault();

                                        // NoOffer defaults to "1" and becomes "0" only when the
                                        // card's coupon offer row exists. Its BgImageUrl is
                                        // converted with ToString, so a null image URL throws and
                                        // ends in the catch block.
                                        objDigitalGiftCardResponse.ResponseData.NoOffer = "1";
                                        if (!object.Equals(getGiftOfferSettings, null) && getGiftOfferSettings.ID > 0)
                                        {
                                            objDigitalGiftCardResponse.ResponseData.ExpiredAssignedAmount = Convert.ToDecimal(getGiftOfferSettings.AssignedAmount);
                                            objDigitalGiftCardResponse.ResponseData.ExpiredIsPercentage = Convert.ToBoolean(getGiftOfferSettings.IsPercentage);
                                            objDigitalGiftCardResponse.ResponseData.ExpiredBgImage = getGiftOfferSettings.BgImageUrl.ToString();
                                            objDigitalGiftCardResponse.ResponseData.NoOffer = "0";
                                        }
                                    }
                               
                                    else if (OfferType == "IsSocialOffer")
                                    {
                                        
                                            // Social branch: the candidates are social offers for
                                            // this merchant with the card's OfferId, with equal
                                            // name length required alongside name equality.
                                            List<GiftCardOfferAd> getGiftOfferAddSettings = _entity.GiftCardOfferAd.Where(y => y.MerchantName == objDigitalGiftCardResponse.ResponseData.BusinessName && y.MerchantName.Length == objDigitalGiftCardResponse.ResponseData.BusinessName.Length && y.IsSocialOffer == true && y.ID == objGiftCardDetails.OfferId).ToList();

                                            foreach (var giftOffer in getGiftOfferAddSettings)
                                            {
                                               // Same stored-procedure validity check as the coupon
                                               // branch. The first offer returning "1" is copied
                                               // and the loop stops.
                                               var response = _entity.Ups_GiftCardOfferCheckdemo2(Convert.ToInt32(giftOffer.ID)).FirstOrDefault();
                                                if (response.ToString() == "1")
                                                {
                                                    objDigitalGiftCardResponse.ResponseData.OfferId = giftOffer.ID;
                                                    objDigitalGiftCardResponse.ResponseData.StartDate = Convert.ToString(giftOffer.StartDate);
                                                    objDigitalGiftCardResponse.ResponseData.EndDate = Convert.ToString(giftOffer.EndDate);
                                                    objDigitalGiftCardResponse.ResponseData.AssignedAmount = giftOffer.AssignedAmount;
                                                    objDigitalGiftCardResponse.ResponseData.OrderAmount = giftOffer.OrderAmount;
                                                    objDigitalGiftCardResponse.ResponseData.IsPercentage = giftOffer.IsPercentage;
                                                    objDigitalGiftCardResponse.ResponseData.IsCouponCard = giftOffer.IsCouponCard;
                                                    objDigitalGiftCardResponse.ResponseData.IsSocialOffer = Convert.ToBoolean(giftOffer.IsSocialOffer);
                                                    objDigitalGiftCardResponse.ResponseData.IsYextOffer = Convert.ToBoolean(giftOffer.IsYextOffer);
                                                    objDigitalGiftCardResponse.ResponseData.applicableOn = giftOffer.applicableOn;
                                                    objDigitalGiftCardResponse.ResponseData.BgImageUrl = giftOffer.BgImageUrl;
                                                    objDigitalGiftCardResponse.ResponseData.LogoImageUrl = giftOffer.LogoImageUrl;
                                                    objDigitalGiftCardResponse.ResponseData.MaxDiscount = Convert.ToDecimal(giftOffer.TotalAmountSpent);
                                                    objDigitalGiftCardResponse.ResponseData.AvailableBalance = Convert.ToDecimal(giftOffer.AssignedAmount);
                                                    objDigitalGiftCardResponse.ResponseData.AvailableBalance2 = Convert.ToDecimal(giftOffer.AssignedAmount);
                                                    objDigitalGiftCardResponse.ResponseData.OfferAmount = Convert.ToDecimal(giftOffer.AssignedAmount);
                                                    objDigitalGiftCardResponse.ResponseData.AppleNotification_Offer = giftOffer.AppleNotificationMsg;
                                                    objDigitalGiftCardResponse.ResponseData.BackgroundImagePath = giftOffer.BgImageUrl;
                                                    objDigitalGiftCardResponse.ResponseData.LogoImagePath = giftOffer.LogoImageUrl;
                                                    objDigitalGiftCardResponse.ResponseData.AppleNotification_Offer = giftOffer.AppleNotificationMsg;
                                                    if (objDigitalGiftCardResponse.ResponseData.IsPercentage == true)
                                                    {
                                                        objDigitalGiftCardResponse.ResponseData.OfferDetails = objDigitalGiftCardResponse.ResponseData.AssignedAmount.ToString() + " %";
                                                    }
                                                    else
                                                    {
                                                        objDigitalGiftCardResponse.ResponseData.OfferDetails = "$" + objDigitalGiftCardResponse.ResponseData.AssignedAmount.ToString();
                                                    }
                                                    ErrorLogging.GiftCardOfferLog("GetDigitalGiftCardDetailsByRequestId response: Offer is Valid: " + response.ToString());
                                                    break;
                                                }
                                            }
                                            // Unlike the coupon branch, social offers are checked
                                            // for expiry after the loop, using the EndDate text
                                            // written by an accepted offer.
                                            DateTime today = DateTime.Now;
                                            // EndDate was stored with Convert.ToString and is
                                            // parsed back here. If no offer was accepted and
                                            // EndDate is still null, Convert.ToDateTime yields
                                            // DateTime.MinValue, which is earlier than now and so
                                            // reports the offer as expired.
                                            DateTime EndDate = Convert.ToDateTime(objDigitalGiftCardResponse.ResponseData.EndDate);
                                            // An end date already past the current local time
                                            // turns the whole response into a failure.
                                            if (EndDate < today)
                                            {
                                                objDigitalGiftCardResponse.Message = "Offer has been expired.";
                                                objDigitalGiftCardResponse.Status = MessageLog.Failed.ToString();
                                                objDigitalGiftCardResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                                ErrorLogging.GiftCardOfferLog("Offer has been expired.");
                                                // Returning here skips setting Status to Success and
                                                // skips the closing log line. The offer fields
                                                // copied above stay in ResponseData.
                                                return objDigitalGiftCardResponse;
                                            }
                                    }
                                    else if (OfferType == "IsYextOffer")
                                    {
                                        // Yext branch: unlike the other three, it does not filter
                                        // on the card's OfferId. It takes every Yext offer for the
                                        // merchant, newest ID first, so the most recent offer that
                                        // passes the check wins.
                                        List<GiftCardOfferAd> getGiftOfferCardSettings = _entity.GiftCardOfferAd.Where(y => y.MerchantName == objDigitalGiftCardResponse.ResponseData.BusinessName 
                                        && y.MerchantName.Length == objDigitalGiftCardResponse.ResponseData.BusinessName.Length && y.IsYextOffer == true).OrderByDescending(x => x.ID).ToList();
                                            foreach (var giftOffer in getGiftOfferCardSettings)
                                            {
                                              var response = _entity.Ups_GiftCardOfferCheckdemo2(Convert.ToInt32(giftOffer.ID)).FirstOrDefault();
                                                // The first Yext offer for which the procedure
                                                // returns "1" is applied. There is no expiry check
                                                // after this loop, so the response ends as Success.
                                                if (response.ToString() == "1")
                                                {
                                                    objDigitalGiftCardResponse.ResponseData.OfferId = giftOffer.ID;
                                                    objDigitalGiftCardResponse.ResponseData.StartDate = Convert.ToString(giftOffer.StartDate);
                                                    objDigitalGiftCardResponse.ResponseData.EndDate = Convert.ToString(giftOffer.EndDate);
                                                    objDigitalGiftCardResponse.ResponseData.AssignedAmount = giftOffer.AssignedAmount;
                                                    objDigitalGiftCardResponse.ResponseData.OrderAmount = giftOffer.OrderAmount;
                                                    objDigitalGiftCardResponse.ResponseData.IsPercentage = giftOffer.IsPercentage;
                                                    objDigitalGiftCardResponse.ResponseData.IsCouponCard = giftOffer.IsCouponCard;
                                                    objDigitalGiftCardResponse.ResponseData.IsSocialOffer = Convert.ToBoolean(giftOffer.IsSocialOffer);
                                                    objDigitalGiftCardResponse.ResponseData.IsYextOffer = Convert.ToBoolean(giftOffer.IsYextOffer);
                                                    objDigitalGiftCardResponse.ResponseData.applicableOn = giftOffer.applicableOn;
                                                    objDigitalGiftCardResponse.ResponseData.BgImageUrl = giftOffer.BgImageUrl;
                                                    objDigitalGiftCardResponse.ResponseData.LogoImageUrl = giftOffer.LogoImageUrl;
                                                    objDigitalGiftCardResponse.ResponseData.MaxDiscount = Convert.ToDecimal(giftOffer.TotalAmountSpent);
                                                    objDigitalGiftCardResponse.ResponseData.AvailableBalance = Convert.ToDecimal(giftOffer.AssignedAmount);
                                                    objDigitalGiftCardResponse.ResponseData.AvailableBalance2 = Convert.ToDecimal(giftOffer.AssignedAmount);
                                                    objDigitalGiftCardResponse.ResponseData.OfferAmount = Convert.ToDecimal(giftOffer.AssignedAmount);
                                                    objDigitalGiftCardResponse.ResponseData.AppleNotification_Offer = giftOffer.AppleNotificationMsg;
                                                    objDigitalGiftCardResponse.ResponseData.BackgroundImagePath = giftOffer.BgImageUrl;
                                                    objDigitalGiftCardResponse.ResponseData.LogoImagePath = giftOffer.LogoImageUrl;
                                                    objDigitalGiftCardResponse.ResponseData.AppleNotification_Offer = giftOffer.AppleNotificationMsg;
                                                    if (objDigitalGiftCardResponse.ResponseData.IsPercentage == true)
                                                    {
                                                        objDigitalGiftCardResponse.ResponseData.OfferDetails = objDigitalGiftCardResponse.ResponseData.AssignedAmount.ToString() + " %";
                                                    }
                                                    else
                                                    {
                                                        objDigitalGiftCardResponse.ResponseData.OfferDetails = "$" + objDigitalGiftCardResponse.ResponseData.AssignedAmount.ToString();
                                                    }
                                                    ErrorLogging.GiftCardOfferLog("GetDigitalGiftCardDetailsByRequestId response: Offer is Valid: " + response.ToString());
                                                    break;
                                                }
                                            }
                                    }
                                    else if (OfferType == "IsSmsOffer")
                                    {
                                        // SMS branch: the candidates are SMS offers for this
                                        // merchant with the card's OfferId and an equal name
                                        // length. The handling mirrors the social branch, and
                                        // IsSmsOffer is also copied.
                                        List<GiftCardOfferAd> getGiftOfferSmsSettings = _entity.GiftCardOfferAd.Where(y => y.MerchantName == objDigitalGiftCardResponse.ResponseData.BusinessName && y.MerchantName.Length == objDigitalGiftCardResponse.ResponseData.BusinessName.Length && y.IsSmsOffer == true && y.ID == objGiftCardDetails.OfferId).ToList();
                                            foreach (var giftOffer in getGiftOfferSmsSettings)
                                            {
                                               var response = _entity.Ups_GiftCardOfferCheckdemo2(Convert.ToInt32(giftOffer.ID)).FirstOrDefault();
                                                // The first offer returning "1" from the validity
                                                // procedure is copied, then the loop breaks.
                                                if (response.ToString() == "1")
                                                {
                                                    objDigitalGiftCardResponse.ResponseData.OfferId = giftOffer.ID;
                                                    objDigitalGiftCardResponse.ResponseData.StartDate = Convert.ToString(giftOffer.StartDate);
                                                    objDigitalGiftCardResponse.ResponseData.EndDate = Convert.ToString(giftOffer.EndDate);
                                                    objDigitalGiftCardResponse.ResponseData.AssignedAmount = giftOffer.AssignedAmount;
                                                    objDigitalGiftCardResponse.ResponseData.OrderAmount = giftOffer.OrderAmount;
                                                    objDigitalGiftCardResponse.ResponseData.IsPercentage = giftOffer.IsPercentage;
                                                    objDigitalGiftCardResponse.ResponseData.IsCouponCard = giftOffer.IsCouponCard;
                                                    objDigitalGiftCardResponse.ResponseData.IsSocialOffer = Convert.ToBoolean(giftOffer.IsSocialOffer);
                                                    objDigitalGiftCardResponse.ResponseData.IsYextOffer = Convert.ToBoolean(giftOffer.IsYextOffer);
                                                    objDigitalGiftCardResponse.ResponseData.IsSmsOffer = Convert.ToBoolean(giftOffer.IsSmsOffer);
                                                    objDigitalGiftCardResponse.ResponseData.applicableOn = giftOffer.applicableOn;
                                                    objDigitalGiftCardResponse.ResponseData.BgImageUrl = giftOffer.BgImageUrl;
                                                    objDigitalGiftCardResponse.ResponseData.LogoImageUrl = giftOffer.LogoImageUrl;
                                                    objDigitalGiftCardResponse.ResponseData.MaxDiscount = Convert.ToDecimal(giftOffer.TotalAmountSpent);
                                                    objDigitalGiftCardResponse.ResponseData.AvailableBalance = Convert.ToDecimal(giftOffer.AssignedAmount);
                                                    objDigitalGiftCardResponse.ResponseData.AvailableBalance2 = Convert.ToDecimal(giftOffer.AssignedAmount);
                                                    objDigitalGiftCardResponse.ResponseData.OfferAmount = Convert.ToDecimal(giftOffer.AssignedAmount);
                                                    objDigitalGiftCardResponse.ResponseData.AppleNotification_Offer = giftOffer.AppleNotificationMsg;
                                                    objDigitalGiftCardResponse.ResponseData.BackgroundImagePath = giftOffer.BgImageUrl;
                                                    objDigitalGiftCardResponse.ResponseData.LogoImagePath = giftOffer.LogoImageUrl;
                                                    objDigitalGiftCardResponse.ResponseData.AppleNotification_Offer = giftOffer.AppleNotificationMsg;
                                                    if (objDigitalGiftCardResponse.ResponseData.IsPercentage == true)
                                                    {
                                                        objDigitalGiftCardResponse.ResponseData.OfferDetails = objDigitalGiftCardResponse.ResponseData.AssignedAmount.ToString() + " %";
                                                    }
                                                    else
                                                    {
                                                        objDigitalGiftCardResponse.ResponseData.OfferDetails = "$" + objDigitalGiftCardResponse.ResponseData.AssignedAmount.ToString();
                                                    }
                                                    ErrorLogging.GiftCardOfferLog("GetDigitalGiftCardDetailsByRequestId response: Offer is Valid: " + response.ToString());
                                                    break;
                                                }
                                            }
                                            // Expiry check as in the social branch. A past
                                            // EndDate, or no accepted offer leaving EndDate null
                                            // and so parsed as DateTime.MinValue, returns a failed
                                            // "Offer has been expired." response early.
                                            DateTime today = DateTime.Now;
                                            DateTime EndDate = Convert.ToDateTime(objDigitalGiftCardResponse.ResponseData.EndDate);
                                            if (EndDate < today)
                                            {
                                                objDigitalGiftCardResponse.Message = "Offer has been expired.";
                                                objDigitalGiftCardResponse.Status = MessageLog.Failed.ToString();
                                                objDigitalGiftCardResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                                ErrorLogging.GiftCardOfferLog("Offer has been expired.");
                                                return objDigitalGiftCardResponse;
                                            }
                                    }
                                }
                                else
                                {
                                    // No positive OfferId: image URLs are built instead. This
                                    // folder prefix uses the stored procedure's UserId, while the
                                    // logo path below uses the resolved user's id.
                                    string sUserId = "GiftCard/" + objUserResult.UserId.ToString() + "/GiftCard";
                                    // Example: a BucketPath of "B/", user 42 and logo "a.png" give
                                    // "B/42/Logo/a.png". An empty logo name leaves the path ending
                                    // in "/Logo/".
                                    objDigitalGiftCardResponse.ResponseData.LogoImagePath = bucket + userDetails.UserId.ToString() + subfolderpath + "/" + (!string.IsNullOrEmpty(objUserResult.LogoImagePath) ? objUserResult.LogoImagePath : string.Empty);
                                    // Example: a BucketPath of "B/", procedure user 42 and
                                    // background "bg.png" give "B/GiftCard/42/GiftCard/bg.png".
                                    objDigitalGiftCardResponse.ResponseData.BackgroundImagePath = bucket + sUserId + "/" + (!string.IsNullOrEmpty(objDigitalGiftCardResponse.ResponseData.GiftCardBackGroundImage) ? objDigitalGiftCardResponse
                                                                                    .ResponseData.GiftCardBackGroundImage : string.Empty);
                                    // The existence check uses the key without the BucketPath
                                    // prefix. A null logo name concatenates as empty text, so the
                                    // key then ends in "/Logo/".
                                    string strDimensionLogoImagePath = userDetails.UserId.ToString() + subfolderpath + "/" + objUserResult.LogoImagePath;
                                    string bucketName = ConfigurationManager.AppSettings["BucketName"];
                                    // When the logo object is not found in the configured bucket,
                                    // the URL built above is replaced with the configured default
                                    // logo.
                                    if (!S3Bucket.Exists(strDimensionLogoImagePath, bucketName))
                                    {
                                        objDigitalGiftCardResponse.ResponseData.LogoImagePath = ConfigurationManager.AppSettings["BucketLogoImage"];
                                    }
                                    // Background key built the same way, relative to the bucket,
                                    // from the card's background image name.
                                    string strDimensionBackGroundImage = sUserId + "/" + objDigitalGiftCardResponse.ResponseData.GiftCardBackGroundImage;
                                    // A missing background object falls back to the configured
                                    // default background URL.
                                    if (!S3Bucket.Exists(strDimensionBackGroundImage, bucketName))
                                    {
                                        objDigitalGiftCardResponse.ResponseData.BackgroundImagePath = ConfigurationManager.AppSettings["BucketBackgroundImage"];
                                    }

                                    // Picks the merchant's newest coupon offer by ID, regardless
                                    // of which offer the card carries and without the validity
                                    // procedure. It fills the Expired* fields shown when the card
                                    // has no offer of its own.
                                    GiftCardOfferAd getGiftOfferSettings = _entity.GiftCardOfferAd.Where(y => y.MerchantName == objDigitalGiftCardResponse.ResponseData.BusinessName
                                                                          && y.MerchantName.Length == objDigitalGiftCardResponse.ResponseData.BusinessName.Length && y.IsCouponCard == true).OrderByDescending(x => x.ID).FirstOrDefault();
                                    // "1" means no coupon offer exists for the merchant. It is
                                    // switched to "0" only when a row with a positive ID is found.
                                    objDigitalGiftCardResponse.ResponseData.NoOffer = "1";
                                    if (!object.Equals(getGiftOfferSettings, null) && getGiftOfferSettings.ID > 0)
                                    {
                                        objDigitalGiftCardResponse.ResponseData.ExpiredAssignedAmount = Convert.ToDecimal(getGiftOfferSettings.AssignedAmount);
                                        objDigitalGiftCardResponse.ResponseData.ExpiredIsPercentage = Convert.ToBoolean(getGiftOfferSettings.IsPercentage);
                                        // In this path ExpiredBgImage is taken from the offer's
                                        // LogoImageUrl, whereas the coupon branch uses BgImageUrl.
                                        // A null value throws on ToString and ends in the catch
                                        // block.
                                        objDigitalGiftCardResponse.ResponseData.ExpiredBgImage = getGiftOfferSettings.LogoImageUrl.ToString();
                                        objDigitalGiftCardResponse.ResponseData.NoOffer = "0";
                                    }
                                }
                            }
                            // Success is set for every path that reaches here with a resolved
                            // user, including when the user-details procedure returned nothing or
                            // no offer branch ran. Any Message set earlier is kept.
                            objDigitalGiftCardResponse.Status = MessageLog.Success.ToString();
                            objDigitalGiftCardResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                        }
                        else
                        {
                            // Covers both an unknown sub-user and a sub-user whose parent is not
                            // an active user.
                            objDigitalGiftCardResponse.Message = "Invalid Subuser";
                            objDigitalGiftCardResponse.Status = MessageLog.Failed.ToString();
                            objDigitalGiftCardResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                        }
                    }
                    else
                    {
                        // The decoded request id matched no row in the gift card details view.
                        objDigitalGiftCardResponse.Status = MessageLog.Failed.ToString();
                        objDigitalGiftCardResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                        objDigitalGiftCardResponse.Message = "Request id not found";
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from decoding, queries, stored procedures, conversions or the
                // bucket check lands here. ResponseData keeps whatever was filled before the
                // failure.
                ErrorLogging.LogError(ex);
                objDigitalGiftCardResponse.Status = MessageLog.Failed.ToString();
                objDigitalGiftCardResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                // Every exception is reported with the same "Request id not found" text; the
                // actual cause is only in the error logs.
                objDigitalGiftCardResponse.Message = "Request id not found";

                ErrorLogging.GiftCardOfferLog("GetDigitalGiftCardDetailsByRequestIdforoffer Error Message: " + ex);
            }
            // Runs after both normal completion and a caught exception, so this line is logged on
            // failures too. Only the early expiry returns skip it.
            ErrorLogging.GiftCardOfferLog("GetDigitalGiftCardDetailsByRequestIdforoffer get successed" );
            // The response is returned in every case. Callers must read Status and StatusCode to
            // tell success from failure, since no exception escapes the method.
            return objDigitalGiftCardResponse;
        }
    }

        #endregion
}
