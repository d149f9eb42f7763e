/*
 * Data-access routines on the partial DLDetails class that talk to the MobileApp_Entities Entity
 * Framework context and return response objects or lists to callers. Most public methods open and
 * dispose their own context, resolve a sub-user to its parent account where needed, call stored
 * procedures or LINQ queries, and turn any exception into a logged error plus a failed status. The
 * two helpers that take a context parameter work inside a context the caller already owns, so
 * nothing here saves or disposes it for them. Gift card lookups also read bucket settings from app
 * configuration and check object existence in S3 to choose between merchant images and fallback
 * defaults.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlTypes;
using System.Security.Cryptography;
using System.Linq;
using MobileApp.Model;
using MobileApp.Utility;
using MobileApp.Business;
using ElvaDor.Utility;
using Tanneryd.BulkOperations.EF6;
using System.Data.Entity;
using DigitalGiftCard;

namespace MobileApp.DAL
{
    public partial class DLDetails
    {
        #region "CheckDuplicateTransaction"
        /// <summary>
        /// Reports whether a payment with the same merchant, account, card ending and total has
        /// already been recorded. A duplicate is still a successful call, signalled through
        /// IsDuplicateTransaction rather than a failed status.
        /// </summary>
        public PaymentResponse CheckDuplicateTransaction(PaymentRequest objPaymentRequest)
        {
            PaymentResponse objPaymentResponse = new PaymentResponse();
            PaymentResponseData objPaymentResponseData = new PaymentResponseData();
            // Stays 0 when UserName is empty or no user row is found, and the duplicate procedure
            // is then called with 0.
            int userId = 0;
            // Passed unchanged to every GetResourceValue call in this method.
            string resErrorCultureName = string.Empty;
            try
            {
                using (MobileApp_Entities dbEntities = new MobileApp_Entities())
                {
                    if (!string.IsNullOrEmpty(objPaymentRequest.UserName))
                    {
                        // A sub-user's payments are checked against its parent's id, so duplicates
                        // are detected across the whole merchant account rather than per login.
                        var getUserDetails = dbEntities.usp_MultipleMobileMerchantIdByEmailId(objPaymentRequest.UserName, objPaymentRequest.ParentUserId).FirstOrDefault();
                        if (!object.Equals(getUserDetails, null))
                        {
                            if (Convert.ToBoolean(getUserDetails.IsSubUser))
                            {
                                userId = Convert.ToInt32(getUserDetails.Parent_UserId);
                            }
                            else
                            {
                                userId = Convert.ToInt32(getUserDetails.UserId);
                            }
                        }
                    }
                    // Keeps only the last four characters and writes them back into the request,
                    // so the caller's object is masked after this call; for example
                    // "4111111111111111" becomes "1111". A value shorter than four characters
                    // makes Substring throw, and the catch then reports InvalidUser.
                    objPaymentRequest.CardNumber = (Convert.ToString(objPaymentRequest.CardNumber)).Substring(Convert.ToString(objPaymentRequest.CardNumber).Length - 4);
                    // The procedure's first value is a match count; a null result converts to 0
                    // below and counts as no duplicate.
                    int? duplicateCount = dbEntities.usp_CheckDuplicateTransaction(objPaymentRequest.MerchantId, userId, objPaymentRequest.CardNumber, objPaymentRequest.Total).FirstOrDefault();
                    // Any count of one or more is a duplicate; both branches fill the same echo
                    // fields and differ only in the flag and the message key.
                    if (Convert.ToInt32(duplicateCount) >= 1)
                    {
                        objPaymentResponseData.MerchantId = objPaymentRequest.MerchantId;
                        objPaymentResponseData.UserName = objPaymentRequest.UserName;
                        objPaymentResponseData.CardNumber = objPaymentRequest.CardNumber;
                        // Total is echoed back as a double, whatever its type on the request.
                        objPaymentResponseData.Total = Convert.ToDouble(objPaymentRequest.Total);
                        objPaymentResponseData.IsDuplicateTransaction = true;
                        objPaymentResponse.Message = GenericHandler.GetResourceValue("DuplicateTransaction", resErrorCultureName);                      
                       
                    }
                    else
                    {
                        objPaymentResponseData.MerchantId = objPaymentRequest.MerchantId;
                        objPaymentResponseData.UserName = objPaymentRequest.UserName;
                        objPaymentResponseData.CardNumber = objPaymentRequest.CardNumber;
                        objPaymentResponseData.Total = Convert.ToDouble(objPaymentRequest.Total);
                        objPaymentResponseData.IsDuplicateTransaction = false;                           
                        objPaymentResponse.Message = GenericHandler.GetResourceValue("NoDuplicateTransaction", resErrorCultureName);                        
                        
                    }

                }
                // Status and StatusCode are set after the context is disposed and only when no
                // exception occurred.
                objPaymentResponse.ResponseData = objPaymentResponseData;
                objPaymentResponse.Status = GenericHandler.GetResourceValue("Success", resErrorCultureName);
                objPaymentResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
            }
            catch (Exception Exc)
            {
                // Every exception, including a too-short card number or a database error, is
                // reported under the InvalidUser message key.
                objPaymentResponse.Message = GenericHandler.GetResourceValue("InvalidUser", resErrorCultureName);
                objPaymentResponse.Status = GenericHandler.GetResourceValue("Failed", resErrorCultureName);
                objPaymentResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                ErrorLogging.LogError(Exc);
            }
            return objPaymentResponse;
        }
        #endregion

        /// <summary>
        /// Returns the country code of the active user with the given id, using the caller's
        /// context. When no active user matches, FirstOrDefault yields null, the property access
        /// throws, the error is logged and an empty string is returned.
        /// </summary>
        public string setCountryCode(int? userId, MobileApp_Entities dbEntities)
        {
            string countryCode = string.Empty;
            try
            {
                countryCode = dbEntities.User.Where(x => x.UserId == userId && x.IsActive).FirstOrDefault().CountryCode;
            }
            catch (Exception Exc)
            {
                ErrorLogging.LogError(Exc);
            }
            return countryCode;
        }
        /// <summary>
        /// Goes through every stored item line of an invoice and hands inventory quantities and the
        /// first matching modifier quantity to blQuantitymanage, then runs the reorder-level
        /// checks, all on the caller's context. There is no try/catch, so failures propagate to the
        /// caller, and this method does not call SaveChanges itself. The returned string is always
        /// empty.
        /// </summary>
        public string setInventorystock(int? InvoiceId, int? UserId, MobileApp_Entities dbEntities)
        {
            string result = string.Empty;
            // ToList never returns null, so an invoice with no lines simply skips the loop.
            List<MobileItemsDetails> ItemList = dbEntities.MobileItemsDetails.Where(x => x.InvoiceId == InvoiceId).ToList();
            if (ItemList != null && ItemList.Count > 0)
            {
                foreach (MobileItemsDetails itemdata in ItemList)
                {
                    // Only lines flagged as inventory items with a positive InventoryID take part;
                    // a null Quantity is passed as 0.
                    if (itemdata.IsInventoryItem && itemdata.InventoryID > 0 && itemdata.InventoryID != null)
                    {
                        // The table name string tells the stock routine which source the row id
                        // belongs to.
                        blQuantitymanage.AddInventoryItemStock(itemdata.InventoryID.GetValueOrDefault(), itemdata.Quantity.GetValueOrDefault(), itemdata.ItemId, "MobileItemsDetails", dbEntities);
                        // The reorder check runs right after the stock call for the same inventory
                        // id, and a null UserId is passed as 0.
                        ChkInventoryReorderQuantityLevel(itemdata.InventoryID.GetValueOrDefault(), UserId.GetValueOrDefault(), dbEntities);
                    }
                    // FirstOrDefault means only one modifier per invoice and item pair is
                    // processed, even if several rows match.
                    var itemmodifier = dbEntities.MobileItemModifier.Where(x => x.InvoiceId == InvoiceId && x.ItemId == itemdata.ItemId).FirstOrDefault();
                    if (itemmodifier != null)
                    {
                        // The modifier row's own ID is passed as the source id, alongside the
                        // "MobileItemModifier" table name.
                        blQuantitymanage.AddModiferStock(Convert.ToInt32(itemmodifier.ModifierID), itemmodifier.Quantity, itemmodifier.ID, "MobileItemModifier", dbEntities);
                        ChkModifierReorderQuantityLevel(itemmodifier.ModifierID.GetValueOrDefault(), UserId.GetValueOrDefault(), dbEntities);
                    }
                }
            }
            return result;
        }
        #region "GetTopSellingProducts"
        /// <summary>
        /// Builds a list of top-selling products for the merchant account behind a login, mapping
        /// each stored procedure row field by field. On any error the failure is logged and the
        /// list gathered so far, often empty, is returned.
        /// </summary>
        public List<TopSellingProducts> GetTopSellingProducts(string loginUserName, int ParentUserId)
        {
            int userId = 0;
            List<TopSellingProducts> objList = new List<TopSellingProducts>();
            try
            {
                using (MobileApp_Entities dbEntities = new MobileApp_Entities())
                {
                    var getUserDetails = dbEntities.usp_MultipleMobileMerchantIdByEmailId(loginUserName, ParentUserId).FirstOrDefault();

                    if (!object.Equals(getUserDetails, null))
                    {
                        // As in the duplicate check, a sub-user is resolved to its parent so
                        // results cover the whole merchant account.
                        if (Convert.ToBoolean(getUserDetails.IsSubUser))
                        {
                            userId = Convert.ToInt32(getUserDetails.Parent_UserId);
                        }
                        else
                        {
                            userId = Convert.ToInt32(getUserDetails.UserId);
                        }
                    }
                    // userId is a non-nullable int, so this condition is always true; when no user
                    // was found the procedure runs with 0.
                    if (!object.Equals(userId, null))
                    {
                        List<usp_GetTopSellingProductsByUserID_Result> usp_GetTopSellingProductsByUserIDResultList = dbEntities.usp_GetTopSellingProductsByUserID(userId).ToList();
                        if (!object.Equals(usp_GetTopSellingProductsByUserIDResultList, null))
                        {
                            foreach (var dr in usp_GetTopSellingProductsByUserIDResultList)
                            {
                                TopSellingProducts objTopSellingProductsData = new TopSellingProducts
                                {
                                    ItemId = dr.ItemId,
                                    ItemName = dr.ItemName,
                                    Quantity = dr.Quantity,
                                    InventoryID = dr.InventoryID,
                                    InvoiceNumber = dr.InvoiceNumber,
                                    UserId = dr.UserId,
                                    TotalAmount = dr.TotalAmount,
                                    IssueDate = dr.IssueDate

                                };
                                objList.Add(objTopSellingProductsData);
                            }
                        }
                    }
                }
            }
            catch (Exception Exc)
            {
                ErrorLogging.LogError(Exc);
            }
            return objList;
        }
        #endregion

        #region "SaveApplePushTokenDetails"
        /// <summary>
        /// Stores a push token under a RequestId and echoes the saved row back. A RequestId that
        /// already exists is refused, so each RequestId is stored at most once through this method.
        /// </summary>
        public ApplePushTokenDetailsResponse SaveApplePushTokenDetails(ApplePushTokenDetailsRequest applePushTokenDetailsRequest)
        {
            ApplePushTokenDetailsResponse applePushTokenDetailsResponse = new ApplePushTokenDetailsResponse();
            ApplePushTokenDetails applePushTokenDetails = new ApplePushTokenDetails();
            try
            {
                using (MobileApp_Entities dbEntities = new MobileApp_Entities())
                {
                    // The lookup ignores IsDeleted, so a soft-deleted row with the same RequestId
                    // also counts as a duplicate.
                    var GetPushTokenDetails = dbEntities.ApplePushTokenDetails.Where(x => x.RequestId == applePushTokenDetailsRequest.RequestId).FirstOrDefault();
                    if(!object.Equals(GetPushTokenDetails, null))
                    {
                        applePushTokenDetailsResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                        applePushTokenDetailsResponse.Message = "Duplicate record";
                        // Returning inside the using block still disposes the context; the success
                        // status further down is skipped.
                        return applePushTokenDetailsResponse;
                    }
                    // CreatedDate uses the server's local time, not UTC.
                    applePushTokenDetails.CreatedDate = DateTime.Now;
                    applePushTokenDetails.IsDeleted = false;
                    applePushTokenDetails.PushToken = applePushTokenDetailsRequest.PushToken;
                    applePushTokenDetails.RequestId = applePushTokenDetailsRequest.RequestId;
                    dbEntities.ApplePushTokenDetails.Add(applePushTokenDetails);
                    dbEntities.SaveChanges();
                    // Id is read after SaveChanges so that any store-generated key is available to
                    // echo back.
                    applePushTokenDetailsResponse.ResponseData.Id = applePushTokenDetails.Id;
                    applePushTokenDetailsResponse.ResponseData.CreatedDate = applePushTokenDetails.CreatedDate;
                    applePushTokenDetailsResponse.ResponseData.IsDeleted = applePushTokenDetails.IsDeleted;
                    applePushTokenDetailsResponse.ResponseData.RequestId = applePushTokenDetails.RequestId;
                }
                // Success is set only after the insert has committed and the context is disposed.
                applePushTokenDetailsResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                applePushTokenDetailsResponse.Message = "Success";
            }
            catch (Exception Exc)
            {
                ErrorLogging.LogError(Exc);
                applePushTokenDetailsResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                applePushTokenDetailsResponse.Message = "Error";
                return applePushTokenDetailsResponse;
            }
            return applePushTokenDetailsResponse;
        }
        #endregion

        #region GiftCardDetail
        /// <summary>
        /// Takes a Base64-encoded gift card number and returns card, merchant and image details. It
        /// first looks for a digital gift card record with the full decoded number, and otherwise
        /// falls back to the GiftCard table using the last 16 characters. In both paths the card's
        /// user is resolved to an active merchant account, directly or through an active sub-user's
        /// parent.
        /// </summary>
        public MobileDigitalGiftCardDetailsResponse GiftCardDetail(string GiftCardNumber)
        {
            string resErrorCultureName = string.Empty;
            MobileDigitalGiftCardDetailsResponse objGiftCardDetailResponse = new MobileDigitalGiftCardDetailsResponse();
            DigitalGiftCardResponseData objdigitalGiftCardResponseData = new DigitalGiftCardResponseData();
            // The number is logged as received, before decoding.
            ErrorLogging.LogInfo("Get Digital Gift Card Details By GiftCardNumber :" + GiftCardNumber);
            // BucketPath is the public prefix that image keys are appended to when building the
            // returned URLs.
            string profileImagePath = ConfigurationManager.AppSettings["BucketPath"];
            string _fileType = "/Logo";
            try
            {
                using (MobileApp_Entities dbEntities = new MobileApp_Entities())
                {
                    // An empty or null number skips every query and reports GiftCardNotFound.
                    if (!string.IsNullOrEmpty(GiftCardNumber))
                    {
                        // After this line GiftCardNumber holds the decoded value, and both lookups
                        // below use it.
                        GiftCardNumber = EncryptManager.Base64Decode(GiftCardNumber);
                        //Get the Gift Card Details
                        objGiftCardDetailResponse.ResponseData = dbEntities.MobileDigitalGiftCardDetails.Where(x => x.GiftCardNumber == GiftCardNumber)
                                                                        .Select(x => new DigitalGiftCardResponseData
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
                                                                            GiftCardBackGroundImage = x.GiftCardBackgroundImage
                                                                        }).FirstOrDefault();
                        if (!object.Equals(objGiftCardDetailResponse.ResponseData, null))
                        {
                            // This is the user stored on the digital card record, which may be a
                            // sub-user rather than the merchant.
                            int? userId = objGiftCardDetailResponse.ResponseData.UserId;
                            var objDetails = dbEntities.User.Where(x => x.UserId == userId && x.IsActive).FirstOrDefault();
                            if (objDetails == null)
                            {
                                // Fallback when no active User has that id: an active sub-user row
                                // with a non-zero RoleID points to its parent account.
                                MobileUserDetails subUserDetail = dbEntities.MobileUserDetails.Where(x => x.SubUserId == userId
                                                                                                       && x.RoleID != 0 && x.IsActive).FirstOrDefault();
                                if (subUserDetail == null)
                                {
                                    // This failure is written again with the same values by the
                                    // else branch below, because objDetails stays null.
                                    objGiftCardDetailResponse.Message = GenericHandler.GetResourceValue("InvalidSubUser", resErrorCultureName);
                                    objGiftCardDetailResponse.Status = MessageLog.Failed.ToString();
                                    objGiftCardDetailResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                }
                                else
                                {
                                    // If the parent account is inactive or missing, objDetails
                                    // stays null and the request fails as InvalidSubUser.
                                    objDetails = dbEntities.User.Where(x => x.UserId == subUserDetail.Parent_UserId && x.IsActive).FirstOrDefault();
                                }
                            }
                            if (objDetails != null)
                            {
                                ////Get Merchant Logo Image
                                var objUserDetails = dbEntities.Usp_GetUserDetailsById(objDetails.UserId, objGiftCardDetailResponse.ResponseData.IndustryTypes).FirstOrDefault();
                                if (!object.Equals(objUserDetails, null))
                                {
                                    // URL is BucketPath plus "<userId>/Logo/<logo>"; with user 42
                                    // and "a.png" that is BucketPath + "42/Logo/a.png".
                                    objGiftCardDetailResponse.ResponseData.LogoImagePath = profileImagePath + objDetails.UserId.ToString() + _fileType + "/" + (!string.IsNullOrEmpty(objUserDetails.LogoImagePath) ? objUserDetails.LogoImagePath : string.Empty);
                                    string bucketLogoImage = objDetails.UserId.ToString() + _fileType + "/" + objUserDetails.LogoImagePath;
                                    string bucketName = ConfigurationManager.AppSettings["BucketName"];
                                    // Checks the same key without the public prefix inside
                                    // BucketName; if the object is absent, the configured
                                    // BucketLogoImage default replaces the URL.
                                    if (!(S3Bucket.Exists(bucketLogoImage, bucketName)))
                                    {
                                        objGiftCardDetailResponse.ResponseData.LogoImagePath = ConfigurationManager.AppSettings["BucketLogoImage"];
                                    }

                                    ////Get Digital Gift Card Back Ground Image
                                    string bucketBackGroundImage = "GiftCard/" + objDetails.UserId.ToString() + "/" + "GiftCard";
                                    objGiftCardDetailResponse.ResponseData.BackgroundImagePath = profileImagePath + bucketBackGroundImage + "/" + (!string.IsNullOrEmpty(objGiftCardDetailResponse.ResponseData.GiftCardBackGroundImage) ? objGiftCardDetailResponse.ResponseData.GiftCardBackGroundImage : string.Empty);
                                    string _BucketBackGroundImage = bucketBackGroundImage + "/" + objGiftCardDetailResponse.ResponseData.GiftCardBackGroundImage;
                                    // As with the logo, a missing S3 object swaps in the
                                    // configured BucketBackgroundImage default.
                                    if (!(S3Bucket.Exists(_BucketBackGroundImage, bucketName)))
                                    {
                                        objGiftCardDetailResponse.ResponseData.BackgroundImagePath = ConfigurationManager.AppSettings["BucketBackgroundImage"];
                                    }

                                    //Get Available Balance and Transaction Type
                                    GiftCard objGiftCard = dbEntities.GiftCard.Where(x => x.GiftCardNumber == objGiftCardDetailResponse.ResponseData.GiftCardNumber).FirstOrDefault();
                                    // AvailableBalance is taken from AssignedAmount.
                                    objGiftCardDetailResponse.ResponseData.AvailableBalance = Convert.ToDecimal(objGiftCard.AssignedAmount);
                                    objGiftCardDetailResponse.ResponseData.TransactionType = objGiftCard.TransactionType;
                                }
                                // Success is set whenever a merchant account was resolved, even if
                                // the stored procedure returned no row and image paths and balance
                                // were left unset.
                                objGiftCardDetailResponse.Status = MessageLog.Success.ToString();
                                objGiftCardDetailResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                            }
                            else
                            {
                                objGiftCardDetailResponse.Message = GenericHandler.GetResourceValue("InvalidSubUser", resErrorCultureName);
                                objGiftCardDetailResponse.Status = MessageLog.Failed.ToString();
                                objGiftCardDetailResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                            }
                        }
                        else
                        {
                            // Fallback path: the card is matched on its last 16 characters, so a
                            // decoded value of 19 characters drops its first 3. A value shorter
                            // than 16 makes Substring throw, which the catch reports as
                            // GiftCardNotFound.
                            string giftCardLastNumber = GiftCardNumber.Substring(GiftCardNumber.Length- 16);
                            GiftCard objGiftCard = dbEntities.GiftCard.Where(x => x.GiftCardNumber == giftCardLastNumber).FirstOrDefault();
                            if (objGiftCard != null)
                            {
                                objdigitalGiftCardResponseData.AvailableBalance = Convert.ToDecimal(objGiftCard.AssignedAmount);
                                objdigitalGiftCardResponseData.TransactionType = objGiftCard.TransactionType;
                                // CreatedBy is returned as text through Convert.ToString.
                                objdigitalGiftCardResponseData.CreatedBy = Convert.ToString(objGiftCard.CreatedBy);
                                objdigitalGiftCardResponseData.GiftCardNumber = objGiftCard.GiftCardNumber;
                                objGiftCardDetailResponse.ResponseData = objdigitalGiftCardResponseData;
                                // ResponseData was assigned just above, so this check always
                                // passes.
                                if (objGiftCardDetailResponse.ResponseData != null)
                                {
                                    // The owner here comes from the GiftCard row's UserID, not
                                    // from a digital card record.
                                    long userId = objGiftCard.UserID;
                                    var objDetails = dbEntities.User.Where(x => x.UserId == userId && x.IsActive).FirstOrDefault();
                                    if (objDetails == null)
                                    {
                                        // Same sub-user fallback as the first path: an active
                                        // sub-user with a non-zero RoleID leads to its active
                                        // parent account.
                                        MobileUserDetails subUserDetail = dbEntities.MobileUserDetails.Where(x => x.SubUserId == userId
                                                                                                            && x.RoleID != 0 && x.IsActive).FirstOrDefault();
                                        if (subUserDetail == null)
                                        {
                                            objGiftCardDetailResponse.Message = GenericHandler.GetResourceValue("InvalidSubUser", resErrorCultureName);
                                            objGiftCardDetailResponse.Status = MessageLog.Failed.ToString();
                                            objGiftCardDetailResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                        }
                                        else
                                        {
                                            objDetails = dbEntities.User.Where(x => x.UserId == subUserDetail.Parent_UserId && x.IsActive).FirstOrDefault();
                                        }
                                    }
                                    if (objDetails != null)
                                    {
                                        
                                        ////Get Merchant Logo Image
                                        objGiftCardDetailResponse.ResponseData.LogoImagePath = profileImagePath + objDetails.UserId.ToString() + _fileType + "/" + (!string.IsNullOrEmpty(objDetails.LogoImagePath) ? objDetails.LogoImagePath : string.Empty);
                                        string bucketLogoImage = objDetails.UserId.ToString() + _fileType + "/" + objDetails.LogoImagePath;
                                        string bucketName = ConfigurationManager.AppSettings["BucketName"];
                                        if (!(S3Bucket.Exists(bucketLogoImage, bucketName)))
                                        {
                                            objGiftCardDetailResponse.ResponseData.LogoImagePath = ConfigurationManager.AppSettings["BucketLogoImage"];
                                        }

                                        ////Get Digital Gift Card Back Ground Image
                                        string bucketBackGroundImage = "GiftCard/" + objDetails.UserId.ToString() + "/" + "GiftCard";
                                        // GiftCardBackGroundImage is not set anywhere in this
                                        // path, so the path and key are built from whatever value
                                        // the response object already holds.
                                        objGiftCardDetailResponse.ResponseData.BackgroundImagePath = profileImagePath + bucketBackGroundImage + "/" + (!string.IsNullOrEmpty(objGiftCardDetailResponse.ResponseData.GiftCardBackGroundImage) ? objGiftCardDetailResponse.ResponseData.GiftCardBackGroundImage : string.Empty);
                                        string _BucketBackGroundImage = bucketBackGroundImage + "/" + objGiftCardDetailResponse.ResponseData.GiftCardBackGroundImage;
                                        if (!(S3Bucket.Exists(_BucketBackGroundImage, bucketName)))
                                        {
                                            objGiftCardDetailResponse.ResponseData.BackgroundImagePath = ConfigurationManager.AppSettings["BucketBackgroundImage"];
                                        }
                                        // In this path UserId is overwritten with the resolved
                                        // merchant account, so a sub-user card reports its
                                        // parent's id; the first path keeps the card's stored
                                        // user.
                                        objGiftCardDetailResponse.ResponseData.UserId = objDetails.UserId;
                                      
                                        objGiftCardDetailResponse.Status = MessageLog.Success.ToString();
                                        objGiftCardDetailResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                                    }
                                }

                            }
                            else
                            {
                                // No GiftCard row matched the trailing 16 characters.
                                objGiftCardDetailResponse.Status = MessageLog.Failed.ToString();
                                objGiftCardDetailResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                objGiftCardDetailResponse.Message = GenericHandler.GetResourceValue("GiftCardNotFound", resErrorCultureName);
                            }
                        }
                    }
                    else
                    {
                        objGiftCardDetailResponse.Status = MessageLog.Failed.ToString();
                        objGiftCardDetailResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                        objGiftCardDetailResponse.Message = GenericHandler.GetResourceValue("GiftCardNotFound", resErrorCultureName);
                    }
                }
            }
            catch (Exception Exc)
            {
                objGiftCardDetailResponse.Status = MessageLog.Failed.ToString();
                objGiftCardDetailResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                objGiftCardDetailResponse.Message = GenericHandler.GetResourceValue("GiftCardNotFound", resErrorCultureName);
                ErrorLogging.LogError(Exc);
            }

            return objGiftCardDetailResponse;
        }
        #endregion

    }
}
