/*
 * Data-access class for the gift card service: it checks API users and tokens, reads offer ads,
 * records redemptions and sales, and issues digital gift cards from start to finish.
 * GenerateDigitalGiftcard and GenerateDigitalGiftCardById find the merchant in one of three ways:
 * by business name, by a merchant and terminal pair, or by user ID. They then choose an applicable
 * offer and find or create the merchant's gift card account. Next they save a new card through
 * saveGiftCard, read it back with GetGiftCard, and run a sale request through ParseXmlNAction. On
 * success they store a mobile card record and call SendEmailandMessage, which in turn uses
 * SendEmail and the messaging helper. Every method opens its own short-lived entity context, so
 * calls share no database state; the instance holds only the mail fallback settings and a
 * messaging helper that is replaced on each send. Most failures are logged and turned into a
 * failed response instead of being thrown.
 */
using System;
using System.IO;
using System.Net;
using GiftCardTransaction.Business;
using GiftCardTransaction.Entities;
using GiftCardTransaction.Model;
using System.Collections.Generic;
using System.Linq;
using System.Configuration;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;
using System.Net.Mail;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Web;
using System.Web.Script.Serialization;
using GiftCardTransaction.Utility;
using ParadigmGateway.Utility;
using Newtonsoft.Json.Linq;
using static GiftCardTransaction.Business.ParseXmlNAction;
using GiftCardTransaction.Model.GiftCardStructureAndEnum;
using System.Data.Entity;
using TwilioMessageServices.BusinessLayer;
using ElvaDor.Utility;

namespace GiftCardTransaction.DAL
{
    /// <summary>
    /// Instance methods use the two mail fallback fields and the messaging helper field. The
    /// logging, user check, token, character filter, base64 and random-number helpers are static
    /// and need no instance.
    /// </summary>
    public class DLTransaction
    {
        /// <summary>
        /// Read once when the type is first used. A missing setting gives Convert.ToBoolean(null),
        /// which is false, so WriteLog then does nothing. A changed setting takes effect only after
        /// the process restarts.
        /// </summary>
        private static bool IsLogEnabled = Convert.ToBoolean(ConfigurationManager.AppSettings["IsTraceEnabled"]);
        /// <summary>
        /// Folder for WriteLog's daily files. WriteLog creates it on demand, so it need not exist
        /// when the service starts.
        /// </summary>
        private static string LogDirectory = ConfigurationManager.AppSettings["GiftCardLogDirectory"];
        /// <summary>
        /// Sender address that SetEmailConfiguration uses only when the app name is non-empty but
        /// matches none of its known substrings.
        /// </summary>
        string mailFrom = ConfigurationManager.AppSettings["MailFrom"];
        /// <summary>
        /// Sender password paired with mailFrom, used in that same fallback branch of
        /// SetEmailConfiguration.
        /// </summary>
        string mailPassword = ConfigurationManager.AppSettings["MailPassword"];
        /// <summary>
        /// Messaging helper for text and chat messages. SendEmailandMessage assigns a new instance
        /// at the start of each call, so it carries nothing from one send to the next.
        /// </summary>
        private SendMessageDetail _ObjSendMessageDetail;

        /// <summary>
        /// Create log if the setting for log is to log trace.
        /// </summary>
        /// <param name="message"></param>
        public static void WriteLog(string message)
        {
            // With tracing off the method does nothing, so callers pay only for building the
            // message string.
            if (IsLogEnabled)
            {
                // Because the folder is checked on every call, it can be deleted while the service
                // runs and the next write recreates it.
                if (!Directory.Exists(LogDirectory))
                    Directory.CreateDirectory(LogDirectory);
                StreamWriter log;
                // Opened in append mode (second argument true) on a file named from the current
                // month, day and year. All messages of one day land in one file, and the first
                // write of a new day starts a new file.
                log = new StreamWriter(LogDirectory + "\\" + DateTime.Now.ToString("MM-dd-yyyy") + ".log", true);
                // Each entry is the bracketed local timestamp, then a newline, then the message
                // text.
                log.WriteLine("[" + DateTime.Now.ToString() + "] \n " + message);
                log.Flush();
                // Closing releases the file handle so the next call, possibly from another
                // request, can reopen the same daily file.
                log.Close();
            }
        }

        /// <summary>
        /// Method use to check valid user to access api
        /// </summary>
        /// <param name="cred"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        public static bool IsValidUser(GiftCardTransaction.TransactionEntities.Request_Response.GiftCardUserCredentials cred, string token)
        {
            // Validation runs in two steps on one context: a credential lookup procedure, then a
            // token update whose result becomes the answer. A null cred throws before any database
            // work.
            try
            {
                // Stays false unless the lookup finds a row and the update reports true, so a
                // failed match yields false rather than an exception.
                bool isValid = false;
                string encryptedPassword = string.Empty;
                using (GiftCardDataContextEntities context = new GiftCardDataContextEntities())
                {
                    // For the tap category, compared after trimming and lower-casing, the password
                    // is not encrypted and an empty string goes to the procedure. Every other
                    // category sends the encrypted form of the supplied password. A null Category
                    // throws here.
                    if (!cred.Category.Trim().ToLower().Equals("tap"))
                    {
                        encryptedPassword = GenericHandler.GetEncryptedPassword(cred.Password);
                    }

                    // The procedure receives category, user name, encrypted password, user ID and
                    // merchant ID. Only whether a first row exists matters; the row's contents are
                    // never read.
                    var isTokenValid = context.ValidateTokenForGiftCard(cred.Category, cred.UserName, encryptedPassword, cred.UserID, cred.MerchantId).FirstOrDefault();
                    if (!object.Equals(isTokenValid, null))
                    {
                        // After a valid match, the caller's token is stored for this user through
                        // the update procedure with its flag set to false. The procedure's single
                        // result, converted to bool, is the method's answer. GetToken calls the
                        // same procedure with the flag set to true.
                        isValid = Convert.ToBoolean(context.UpdateUserTokenForGiftCard(cred.Category, cred.MerchantId, token, false, cred.UserID).SingleOrDefault());
                    }
                }
                return isValid;
            }
            catch (Exception ex)
            {
                // Rethrows to the caller, so API callers see database or encryption errors as
                // exceptions rather than as a false result.
                throw ex;
            }
        }

        /// <summary>
        /// Builds an offer response from the first offer whose merchant name equals RequestId and
        /// that has a merchant ID. Display text is added only while the current time lies between
        /// the offer's start and end dates. A null or empty RequestId returns an unfilled response
        /// without touching the database.
        /// </summary>
        public GiftCardOfferAdsResp GetGiftCardOfferAdsData(string RequestId)
        {

            GiftCardOfferAdsResp objOfferAdndCouponPost = new GiftCardOfferAdsResp();
            string OfferMsg = string.Empty;
            // Captured once before the query, so the date window test uses the moment the request
            // began.
            DateTime date = DateTime.Now;
            if (!string.IsNullOrEmpty(RequestId))
            {


                using (GiftCardDataContextEntities context = new GiftCardDataContextEntities())
                {

                    try
                    {
                        // RequestId is matched against the MerchantName column, not an ID column.
                        // Rows with a null merchant ID are excluded, and the first match is used.
                        GiftCardOfferAd objOfferPost = context.GiftCardOfferAd.Where(x => x.MerchantName == RequestId && x.MerchantId != null).FirstOrDefault();

                        if (objOfferPost != null)
                        {

                            // Fields are copied one by one from the entity onto the response type,
                            // which the caller serializes.
                            objOfferAdndCouponPost.MerchantId = objOfferPost.MerchantId;
                            objOfferAdndCouponPost.MerchantName = objOfferPost.MerchantName;
                            objOfferAdndCouponPost.IsPercentage = objOfferPost.IsPercentage;
                            objOfferAdndCouponPost.AssignedAmount = objOfferPost.AssignedAmount;
                            objOfferAdndCouponPost.OrderAmount = objOfferPost.OrderAmount;
                            // The response's MaxDiscount is filled from the offer's
                            // TotalAmountSpent column.
                            objOfferAdndCouponPost.MaxDiscount = objOfferPost.TotalAmountSpent;
                            objOfferAdndCouponPost.applicableOn = objOfferPost.applicableOn;
                            // Dates become strings in the server culture's default format; the
                            // window test below parses them back with that same culture.
                            objOfferAdndCouponPost.StartDate = Convert.ToDateTime(objOfferPost.StartDate).ToString();
                            objOfferAdndCouponPost.EndDate = Convert.ToDateTime(objOfferPost.EndDate).ToString();
                            objOfferAdndCouponPost.CreatedBy = objOfferPost.CreatedBy;
                            objOfferAdndCouponPost.CreatedDate = Convert.ToDateTime(objOfferPost.CreatedDate).ToString();
                            objOfferAdndCouponPost.UserID = objOfferPost.UserID;
                            objOfferAdndCouponPost.IsActive = objOfferPost.IsActive;
                            objOfferAdndCouponPost.IsAssigned = objOfferPost.IsAssigned;
                            objOfferAdndCouponPost.bgimageurl = objOfferPost.BgImageUrl;
                            objOfferAdndCouponPost.logoimageurl = objOfferPost.LogoImageUrl;
                            objOfferAdndCouponPost.IsRedeemed = objOfferPost.IsRedeemed;
                        }
                        // The stored strings are parsed back to compare with the captured time.
                        // Both bounds are inclusive: an offer ending exactly now still gets its
                        // text.
                        if ((date >= Convert.ToDateTime(objOfferAdndCouponPost.StartDate)) && (date <= Convert.ToDateTime(objOfferAdndCouponPost.EndDate)))
                        {
                            // Percentage offers show the amount followed by a percent sign, others
                            // by a dollar sign. Example: AssignedAmount 10 and OrderAmount 50 on a
                            // percentage offer give "Offer of 10% Instant Discount on Shoping of
                            // Amount $50. This Offer is valid from …".
                            if (objOfferAdndCouponPost.IsPercentage)
                                OfferMsg = ("Offer of " + objOfferAdndCouponPost.AssignedAmount.ToString() + "% Instant Discount on Shoping of Amount $" + objOfferAdndCouponPost.OrderAmount.ToString() + ". This Offer is valid from " + objOfferAdndCouponPost.StartDate + " to " + objOfferAdndCouponPost.EndDate).ToString();
                            else
                                OfferMsg = ("Offer of " + objOfferAdndCouponPost.AssignedAmount.ToString() + "$ Instant Discount on Shoping of Amount $" + objOfferAdndCouponPost.OrderAmount.ToString() + ". This Offer is valid from " + objOfferAdndCouponPost.StartDate + " to " + objOfferAdndCouponPost.EndDate).ToString();

                            // Outside the window, OfferAdCouponText is left unset while the other
                            // offer fields are still returned.
                            objOfferAdndCouponPost.OfferAdCouponText = OfferMsg;

                        }
                    }
                    catch (Exception ex)
                    {
                        // Query and conversion errors reach the caller; nothing is logged here.
                        throw ex;
                    }
                }
            }
            return objOfferAdndCouponPost;
        }
        /// <summary>
        /// Get merchant terminal wise name to show on gift card.
        /// </summary>
        /// <param name="merchantId"></param>
        /// <returns></returns>
        public string getMerchantNameFromCard(string merchantId, bool isBelviriaMerchant, string merchantType, int IsRestaurant, bool IsPFAC)
        {
            // Every argument is logged before the lookup and the result after it, so the trace
            // shows which combination produced an empty name.
            WriteLog("called getMerchantNameFromCard method with - MerchantId =" + merchantId + "; isBelviriaMerchant =" + isBelviriaMerchant.ToString() + "; merchantType =" + merchantType + "; IsRestaurant =" + IsRestaurant.ToString() + "; IsPFAC =" + IsPFAC.ToString());
            string merchantName = string.Empty;
            using (GiftCardDataContextEntities context = new GiftCardDataContextEntities())
            {
                // The procedure's first row is the name. With no rows, FirstOrDefault gives null,
                // which is returned unchanged.
                merchantName = context.getMechantNameOnGiftCardNumber(merchantId, isBelviriaMerchant, merchantType, IsRestaurant, IsPFAC).FirstOrDefault();
            }
            WriteLog("getMerchantNameFromCard method result: " + merchantName);
            return merchantName;
        }

        /// <summary>
        /// Resolves the merchant ID linked to the given merchant ID and type through a stored
        /// procedure. Returns null when the procedure yields no row.
        /// </summary>
        public string getPrimaryMerchantIdAssociatedWithSecondary(string merchantId, string merchantType)
        {
            string primaryMerchantId = string.Empty;

            WriteLog("called getPrimaryMerchantIdAssociatedWithSecondary method with - MerchantId =" + merchantId + "; merchantType =" + merchantType);
            using (GiftCardDataContextEntities context = new GiftCardDataContextEntities())
            {
                // The first value from the procedure is returned; only that value is read.
                primaryMerchantId = context.GetSecondaryAssociatedMerchantId(merchantId, merchantType).FirstOrDefault();
                WriteLog("getPrimaryMerchantIdAssociatedWithSecondary method result: " + primaryMerchantId);
            }
            return primaryMerchantId;
        }
        /// <summary>
        /// Get token from user details based on user id, merchant id and category.
        /// </summary>
        /// <param name="token"></param>
        /// <param name="userID"></param>
        /// <param name="category"></param>
        /// <param name="merchantId"></param>
        /// <returns></returns>
        public static string GetToken(string token, int userID, string category, string merchantId)
        {
            // Confirms a token for a user, merchant and category, marks it through the update
            // procedure, and returns the stored token, or an empty string when unknown.
            try
            {
                using (GiftCardDataContextEntities context = new GiftCardDataContextEntities())
                {
                    // Looks up the user by ID, merchant, token and category with the flag false. A
                    // match means the supplied token is on record for this user.
                    var resultData = context.CheckGiftCardUserByToken(userID, merchantId, token, false, category).FirstOrDefault();
                    if (!object.Equals(resultData, null))
                    {
                        // On a match the token row is updated with the flag set to true. The
                        // returned value is not used; only the database side effect matters.
                        var Token = context.UpdateUserTokenForGiftCard(category, merchantId, token, true, userID).FirstOrDefault();
                        // The method returns the token read by the lookup before the update ran,
                        // not anything the update produced.
                        token = resultData.Token;
                    }
                    else
                    {
                        // An unknown combination gives an empty string, so callers should test for
                        // emptiness rather than null.
                        token = string.Empty;
                    }
                }
                return token;
            }
            catch
            {
                // Rethrows unchanged, so database errors reach the caller.
                throw;
            }
        }

        /// <summary>
        /// Keeps only the characters admitted by the test below, in their original order. A null
        /// argument throws at str.Length.
        /// </summary>
        public static string RemoveSpecialCharacters(string str)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < str.Length; i++)
            {
                // Admits ASCII digits, every char whose code falls between 'A' and 'z', and the
                // ampersand. Example: "Joe's Cafe & Bar 24" becomes "JoesCafe&Bar24", because the
                // apostrophe and the spaces fall outside these ranges.
                if ((str[i] >= '0' && str[i] <= '9') || (str[i] >= 'A' && str[i] <= 'z' || (str[i] == '&')))
                {
                    sb.Append(str[i]);
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Issues one digital gift card for a merchant. The merchant is found by business name
        /// (DBAName), by a credit or debit merchant and terminal pair, or by user ID. An applicable
        /// offer sets the amount, an account is found or created, and the card is saved and run
        /// through a sale request. On success a mobile card record is stored and notifications go
        /// out. Expected failures return a response with the failed code and a message. Unexpected
        /// exceptions are logged, and the response is returned as filled so far.
        /// </summary>
        public DigitalGIftCardResponse GenerateDigitalGiftcard(DigitalGiftCardRequest objDigitalGiftCardRequest)
        {
            GiftCard objGcard = new GiftCard();
            GCard objGcardDetails = new GCard();
            DigitalGIftCardResponse GenerateDigitalGiftCardResp = new DigitalGIftCardResponse();
            BusinessDetail objBusinessDetails = new BusinessDetail();
            string swipeResult = string.Empty;
            string accountNumber = string.Empty;
            string DBAname = string.Empty;
            string expibgDate = string.Empty;
            string giftCardNum = string.Empty;
            int giftCardAccId = 0;
            string merchantName = string.Empty;
            // Slot 0 holds the account number and slot 1 the account ID as text, the shape both
            // account lookup helpers return.
            string[] AccountDetails = new string[2];
            List<string> result = null;
            string generatedGiftcardNumber = string.Empty;
            MLUserDetails objDetails;
            Uri uri;
            bool isUSerMllogin;
            string strGoogleApi;
            MerchantBasicInformation objMerchantBasicInformation;
            try
            {
                // This context serves only merchant and offer resolution. The account, card and
                // notification steps below open contexts of their own.
                using (GiftCardDataContextEntities context = new GiftCardDataContextEntities())
                {
                    
                    // Business-name path. When DBAName is present it decides user, merchant,
                    // terminal, amount and offer. The merchant-and-terminal path and the user-ID
                    // path further down both require an empty DBAName, so they are skipped.
                    if (!string.IsNullOrEmpty(objDigitalGiftCardRequest.DBAName))
                    {
                        string decodedStr = string.Empty;
                        string strValue = string.Empty;
                        string strValueReq = objDigitalGiftCardRequest.DBAName;
                        Boolean Validbase64 = false;
                        if (!string.IsNullOrEmpty(strValueReq))
                        {
                            try
                            {
                                // The name may arrive base64-encoded or URL-encoded; the helper's
                                // check decides which decoding applies.
                                Validbase64 = EncryptionManager.IsBase64(strValueReq);
                                if (Validbase64)
                                {
                                    strValue = EncryptionManager.Base64Decode(strValueReq);
                                    decodedStr = Convert.ToString(HttpUtility.UrlDecode(strValue));
                                    decodedStr = strValue.Replace("%", " ").Trim();
                                }
                                else
                                {
                                    // A non-base64 name is URL-decoded, any remaining percent
                                    // signs become spaces, and the ends are trimmed. Example:
                                    // "Blue%20Cafe" decodes to "Blue Cafe".
                                    decodedStr = Convert.ToString(HttpUtility.UrlDecode(strValueReq));
                                    decodedStr = decodedStr.Replace("%", " ").Trim();
                                }
                            }
                            catch
                            {
                                // If the base64 check or decoding throws, the raw value is treated
                                // as URL-encoded instead.
                                decodedStr = Convert.ToString(HttpUtility.UrlDecode(strValueReq));
                                decodedStr = decodedStr.Replace("%", " ").Trim();
                            }
                        }
                        // Business names are compared lower-cased with all spaces removed, so
                        // "Blue Cafe" matches a stored "bluecafe". The selected MerchantId is the
                        // ID of the merchant basic information row used just below. No match gives
                        // 0.
                        long MBI_ID = context.BusinessDetails.Where(x => x.BusinessName.ToLower().Trim().Replace(" ", "") == decodedStr.ToLower().Trim().Replace(" ", "")).Select(x => x.MerchantId).FirstOrDefault();
                        // A positive ID is required before the merchant's email is read; 0 means
                        // no business name matched.
                        if (MBI_ID > 0)

                        {
                            string merchantEmailId = context.MerchantBasicInformations.Where(x => x.ID == MBI_ID).Select(x => x.EmailAddress).FirstOrDefault();
                            // The email becomes the key for the transaction-details procedure
                            // below. merchantName keeps the decoded business name, which
                            // GetGiftCard later uses as the QR code prefix.
                            if (merchantEmailId != null)
                            {
                                objDigitalGiftCardRequest.MerchantEmailID = merchantEmailId;
                                merchantName = decodedStr;
                            }
                        }

                        // The email may also come from the caller when the name did not match.
                        // With neither source, the invalid-user response below ends the request.
                        if (!string.IsNullOrEmpty(objDigitalGiftCardRequest.MerchantEmailID))
                        {
                            // Only rows with an active payment flag (greater than zero) count. The
                            // first such row supplies the user, the credit merchant and the credit
                            // terminal.
                            var objBankTeachMerchantDetails = context.USP_GetMechantTransactionUserDetails(objDigitalGiftCardRequest.MerchantEmailID).Where(x => x.IspaymentActive > 0).FirstOrDefault();
                            // Serializing a null result logs the literal null, which shows in the
                            // log that no payment-active row was found.
                            ParadigmGateway.Utility.ErrorLogging.LogInfo("DBAName User Response :" + new JavaScriptSerializer().Serialize(objBankTeachMerchantDetails));

                            if (objBankTeachMerchantDetails != null)
                            {
                                objDigitalGiftCardRequest.UserId = objBankTeachMerchantDetails.UserId;
                                objDigitalGiftCardRequest.MerchantId = objBankTeachMerchantDetails.CreditMerchantID;
                                objDigitalGiftCardRequest.TerminalId = objBankTeachMerchantDetails.CreditTerminalID;
                                // A user ID of 0 or less skips all offer handling, and the flow
                                // continues with the IDs copied above.
                                if (objDigitalGiftCardRequest.UserId > 0)
                                {
                                    var objUser = context.User.Where(x => x.UserId == objDigitalGiftCardRequest.UserId).FirstOrDefault();
                                    if (objUser != null)
                                    {
                                        // Cards from the business-name path start from this fixed
                                        // amount. An offer chosen below replaces it with the
                                        // offer's assigned amount.
                                        objDigitalGiftCardRequest.Amount = "5.00";
                                        objMerchantBasicInformation = context.MerchantBasicInformations.Where(x => x.UserID == objDigitalGiftCardRequest.UserId).FirstOrDefault();
                                        // When present, the merchant's stored coordinates and
                                        // language seed the request and the response. The
                                        // geocoding step later can overwrite the coordinates.
                                        if (objMerchantBasicInformation != null)
                                        {
                                            objDigitalGiftCardRequest.Latitude = Convert.ToString(objMerchantBasicInformation.Latitude);
                                            objDigitalGiftCardRequest.Longitude = Convert.ToString(objMerchantBasicInformation.Longitude);
                                            objDigitalGiftCardRequest.Language = objMerchantBasicInformation.Language;
                                            GenerateDigitalGiftCardResp.Language = objMerchantBasicInformation.Language;
                                        }
                                        // A PFAC user issues under its user merchant ID, any other
                                        // user under its credit merchant ID. Both take the credit
                                        // terminal ID.
                                        if (objUser.IsPFACId)
                                        {
                                            objDigitalGiftCardRequest.MerchantId = objUser.UserMerchantID;
                                            objDigitalGiftCardRequest.TerminalId = objUser.CreditTerminalID;
                                        }
                                        else
                                        {
                                            objDigitalGiftCardRequest.MerchantId = objUser.CreditMerchantID;
                                            //Apple app purpose added another field CreditTerminalId ,because in TAP+Local API,
                                            // we are using same filed againts to call single API /SaleWithGiftCard (Cash and Credit) & in belviria it was called different different API/Cash & /Credit
                                            objDigitalGiftCardRequest.TerminalId = objUser.CreditTerminalID;
                                        }
                                        // Do not change logic of merchanttype as it need to take on constant value as  we are considering only quadelio and belviria industry for postpaidgo business model.
                                        objDigitalGiftCardRequest.MerchantType = "belviria";
                                        // This path fixes the merchant type, transaction type,
                                        // device type and app name whatever the caller sent. These
                                        // values flow into the account lookup, the name procedure
                                        // and the sale request.
                                        objDigitalGiftCardRequest.TransactionType = 3;
                                        objDigitalGiftCardRequest.DeviceType = "QuadeLioWeb";
                                        objDigitalGiftCardRequest.AppName = "QuadeLio";

                                        // Offer selection checks the request flags in the order
                                        // social, coupon, IsYextOffer, and otherwise any offer for
                                        // the merchant name. The first flag that is set decides
                                        // the branch.
                                        if (objDigitalGiftCardRequest.IsSocialOffer)
                                        {
                                            ParadigmGateway.Utility.ErrorLogging.GiftCardOfferLog("This is a Social Offer.");
                                            // Social offers for this merchant name, using the same
                                            // case- and space-insensitive comparison as above,
                                            // newest ID first, so the most recent offer is tried
                                            // first.
                                            List<GiftCardOfferAd> ObjGiftCardOfferAd = context.GiftCardOfferAd.Where(y => (y.MerchantName.ToLower().Trim().Replace(" ", "") == decodedStr.ToLower().Trim().Replace(" ", "") && y.MerchantName.ToLower().Trim().Replace(" ", "").Length == decodedStr.ToLower().Trim().Replace(" ", "").Length && y.IsSocialOffer == true)).OrderByDescending(y => y.ID).ToList();
                                            if (ObjGiftCardOfferAd != null && ObjGiftCardOfferAd.Count > 0)
                                            {
                                                // Each candidate goes through the validity procedure
                                                // in turn; the first that passes is taken and the
                                                // loop stops.
                                                foreach (var offer in ObjGiftCardOfferAd)
                                                {
                                                    // The procedure's first result is compared as the
                                                    // text "1"; any other value, including 0, skips the
                                                    // offer.
                                                    var checkvalid = context.Ups_GiftCardOfferCheckdemo2(Convert.ToInt32(offer.ID)).FirstOrDefault();
                                                    if (checkvalid.ToString() == "1")
                                                    {
                                                        ParadigmGateway.Utility.ErrorLogging.GiftCardOfferLog("Offer is valid for Offer ID: " + offer.ID.ToString());
                                                        objDigitalGiftCardRequest.OfferId = offer.ID;
                                                        // The offer's assigned amount replaces the fixed
                                                        // amount as the sale amount. IsCouponCard is cleared
                                                        // so the saved card carries only the social flag.
                                                        objDigitalGiftCardRequest.Amount = offer.AssignedAmount.ToString();
                                                        objDigitalGiftCardRequest.IsPercentage = offer.IsPercentage;
                                                        objDigitalGiftCardRequest.IsCouponCard = 0;
                                                        // GenerateCards is the offer's card limit, checked
                                                        // against the number of cards already issued right
                                                        // after the loop.
                                                        objDigitalGiftCardRequest.GeneratedSocialCards = Convert.ToInt32(offer.GenerateCards);

                                                        GenerateDigitalGiftCardResp.StartDate = Convert.ToDateTime(offer.StartDate).ToString();
                                                        GenerateDigitalGiftCardResp.EndDate = Convert.ToDateTime(offer.EndDate).ToString();
                                                        GenerateDigitalGiftCardResp.OrderAmount = Convert.ToDecimal(offer.OrderAmount);
                                                        GenerateDigitalGiftCardResp.IsSocialOffer = true;
                                                        ParadigmGateway.Utility.ErrorLogging.GiftCardOfferLog("OfferId: " + offer.ID.ToString() + " Assigned Amount: " + objDigitalGiftCardRequest.Amount);
                                                        break;
                                                    }
                                                }
                                                // Counts cards already saved under the chosen offer
                                                // with the social flag. If no candidate passed,
                                                // OfferId keeps the request's value and the count is
                                                // taken for that ID.
                                                var GeneratedSocialCards = Convert.ToInt32(context.GiftCard.Where(y => (y.OfferId == objDigitalGiftCardRequest.OfferId && y.IsSocialOffer == true)).Count());
                                                GenerateDigitalGiftCardResp.GeneratedSocialCards = Convert.ToInt32(GeneratedSocialCards);
                                                GenerateDigitalGiftCardResp.ToBeGenerateSocialCards = objDigitalGiftCardRequest.GeneratedSocialCards;
                                                // The limit applies only when it is non-zero.
                                                // Example: a limit of 50 with 50 cards issued fails
                                                // with the limit-exceeded message, while a limit of
                                                // 0 never fails here.
                                                if (GeneratedSocialCards >= objDigitalGiftCardRequest.GeneratedSocialCards && objDigitalGiftCardRequest.GeneratedSocialCards != 0)
                                                {
                                                    GenerateDigitalGiftCardResp.StatusCode = ParadigmGateway.Utility.ParadigmStaticValue.FailedResponseCode;
                                                    GenerateDigitalGiftCardResp.Message = ParadigmGateway.Utility.ParadigmStaticValue.SocialOfferLimitExceeded;
                                                    GenerateDigitalGiftCardResp.Status = "Failed".ToString();
                                                    ParadigmGateway.Utility.ErrorLogging.GiftCardOfferLog("Social Offer is not avalible.");
                                                    return GenerateDigitalGiftCardResp;
                                                }
                                                // An OfferId of 0 after the loop means no candidate
                                                // passed and the request brought none either, so the
                                                // request is refused with the no-offer message.
                                                if (objDigitalGiftCardRequest.OfferId == 0)
                                                {
                                                    GenerateDigitalGiftCardResp.StatusCode = ParadigmGateway.Utility.ParadigmStaticValue.FailedResponseCode;
                                                    GenerateDigitalGiftCardResp.Message = ParadigmGateway.Utility.ParadigmStaticValue.NoSocialOffer;
                                                    GenerateDigitalGiftCardResp.Status = "Failed".ToString();
                                                    ParadigmGateway.Utility.ErrorLogging.GiftCardOfferLog("Social Offer is not available." + objDigitalGiftCardRequest.GeneratedSocialCards.ToString());
                                                    return GenerateDigitalGiftCardResp;
                                                }
                                            }
                                            else if (ObjGiftCardOfferAd.Count < 1)
                                            {
                                                // With no social offers at all for this merchant
                                                // name, the same no-offer failure is returned.
                                                GenerateDigitalGiftCardResp.StatusCode = ParadigmGateway.Utility.ParadigmStaticValue.FailedResponseCode;
                                                GenerateDigitalGiftCardResp.Message = ParadigmGateway.Utility.ParadigmStaticValue.NoSocialOffer;
                                                GenerateDigitalGiftCardResp.Status = "Failed".ToString();
                                                ParadigmGateway.Utility.ErrorLogging.GiftCardOfferLog("Social Offer is not available." + objDigitalGiftCardRequest.GeneratedSocialCards.ToString());
                                                return GenerateDigitalGiftCardResp;
                                            }
                                        }
                                        else if (objDigitalGiftCardRequest.IsCouponCard == 1)
                                        {
                                            ParadigmGateway.Utility.ErrorLogging.GiftCardOfferLog("This is a Coupon Card.");
                                            // Coupon offers are chosen the same way, newest valid
                                            // offer first. No card limit or missing-offer check
                                            // follows, so a coupon request without a valid offer
                                            // goes on with the fixed amount and the request's own
                                            // OfferId.
                                            List<GiftCardOfferAd> ObjGiftCardOfferAd = context.GiftCardOfferAd.Where(y => (y.MerchantName.ToLower().Trim().Replace(" ", "") == decodedStr.ToLower().Trim().Replace(" ", "") && y.MerchantName.ToLower().Trim().Replace(" ", "").Length == decodedStr.ToLower().Trim().Replace(" ", "").Length && y.IsCouponCard == true)).OrderByDescending(y => y.ID).ToList();
                                            if (ObjGiftCardOfferAd != null && ObjGiftCardOfferAd.Count > 0)
                                            {
                                                foreach (var offer in ObjGiftCardOfferAd)
                                                {
                                                    var checkvalid = context.Ups_GiftCardOfferCheckdemo2(Convert.ToInt32(offer.ID)).FirstOrDefault();
                                                    if (checkvalid.ToString() == "1")
                                                    {
                                                        ParadigmGateway.Utility.ErrorLogging.GiftCardOfferLog("Offer is valid for Offer ID: " + offer.ID.ToString());
                                                        objDigitalGiftCardRequest.OfferId = offer.ID;
                                                        objDigitalGiftCardRequest.Amount = offer.AssignedAmount.ToString();
                                                        objDigitalGiftCardRequest.IsPercentage = offer.IsPercentage;
                                                        // The card limit is copied onto the request, but
                                                        // this branch does not compare it with issued cards.
                                                        objDigitalGiftCardRequest.GeneratedSocialCards = Convert.ToInt32(offer.GenerateCards);

                                                        GenerateDigitalGiftCardResp.StartDate = Convert.ToDateTime(offer.StartDate).ToString();
                                                        GenerateDigitalGiftCardResp.EndDate = Convert.ToDateTime(offer.EndDate).ToString();
                                                        GenerateDigitalGiftCardResp.OrderAmount = Convert.ToDecimal(offer.OrderAmount);
                                                        // Marks the response as a coupon card so the caller
                                                        // can tell which branch chose the offer.
                                                        GenerateDigitalGiftCardResp.IsCouponCard = true;
                                                        ParadigmGateway.Utility.ErrorLogging.GiftCardOfferLog("OfferId: " + offer.ID.ToString() + " Assigned Amount: " + objDigitalGiftCardRequest.Amount);
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                        else if (objDigitalGiftCardRequest.IsYextOffer)
                                        {
                                            ParadigmGateway.Utility.ErrorLogging.GiftCardOfferLog("This is a Yext Offer.");
                                            // IsYextOffer offers follow the social pattern: newest
                                            // valid offer first, then the issued-card limit check
                                            // and the missing-offer check.
                                            List<GiftCardOfferAd> ObjGiftCardOfferAd = context.GiftCardOfferAd.Where(y => (y.MerchantName.ToLower().Trim().Replace(" ", "") == decodedStr.ToLower().Trim().Replace(" ", "") && y.MerchantName.ToLower().Trim().Replace(" ", "").Length == decodedStr.ToLower().Trim().Replace(" ", "").Length && y.IsYextOffer == true)).OrderByDescending(y => y.ID).ToList();
                                            if (ObjGiftCardOfferAd != null && ObjGiftCardOfferAd.Count > 0)
                                            {
                                                foreach (var offer in ObjGiftCardOfferAd)
                                                {
                                                    var checkvalid = context.Ups_GiftCardOfferCheckdemo2(Convert.ToInt32(offer.ID)).FirstOrDefault();
                                                    if (checkvalid.ToString() == "1")
                                                    {
                                                        ParadigmGateway.Utility.ErrorLogging.GiftCardOfferLog("Offer is valid for Offer ID: " + offer.ID.ToString());
                                                        objDigitalGiftCardRequest.OfferId = offer.ID;
                                                        objDigitalGiftCardRequest.Amount = offer.AssignedAmount.ToString();
                                                        objDigitalGiftCardRequest.IsPercentage = offer.IsPercentage;
                                                        objDigitalGiftCardRequest.GeneratedSocialCards = Convert.ToInt32(offer.GenerateCards);

                                                        GenerateDigitalGiftCardResp.StartDate = Convert.ToDateTime(offer.StartDate).ToString();
                                                        GenerateDigitalGiftCardResp.EndDate = Convert.ToDateTime(offer.EndDate).ToString();
                                                        GenerateDigitalGiftCardResp.OrderAmount = Convert.ToDecimal(offer.OrderAmount);
                                                        GenerateDigitalGiftCardResp.IsYextOffer = true;
                                                        ParadigmGateway.Utility.ErrorLogging.GiftCardOfferLog("OfferId: " + offer.ID.ToString() + " Assigned Amount: " + objDigitalGiftCardRequest.Amount);
                                                        break;
                                                    }
                                                }
                                                // The count here filters on the IsYextOffer flag, so
                                                // social and IsYextOffer cards under the same offer
                                                // ID are counted apart.
                                                var GeneratedSocialCards = Convert.ToInt32(context.GiftCard.Where(y => (y.OfferId == objDigitalGiftCardRequest.OfferId && y.IsYextOffer == true)).Count());
                                                GenerateDigitalGiftCardResp.GeneratedSocialCards = Convert.ToInt32(GeneratedSocialCards);
                                                GenerateDigitalGiftCardResp.ToBeGenerateSocialCards = objDigitalGiftCardRequest.GeneratedSocialCards;
                                                // Same rule as the social branch: a non-zero limit
                                                // that has been reached stops the request; a limit
                                                // of 0 means no cap.
                                                if (GeneratedSocialCards >= objDigitalGiftCardRequest.GeneratedSocialCards && objDigitalGiftCardRequest.GeneratedSocialCards != 0)
                                                {
                                                    GenerateDigitalGiftCardResp.StatusCode = ParadigmGateway.Utility.ParadigmStaticValue.FailedResponseCode;
                                                    GenerateDigitalGiftCardResp.Message = ParadigmGateway.Utility.ParadigmStaticValue.SocialOfferLimitExceeded;
                                                    GenerateDigitalGiftCardResp.Status = "Failed".ToString();
                                                    ParadigmGateway.Utility.ErrorLogging.GiftCardOfferLog("Social Offer is not avalible.");
                                                    return GenerateDigitalGiftCardResp;
                                                }
                                                if (objDigitalGiftCardRequest.OfferId == 0)
                                                {
                                                    GenerateDigitalGiftCardResp.StatusCode = ParadigmGateway.Utility.ParadigmStaticValue.FailedResponseCode;
                                                    GenerateDigitalGiftCardResp.Message = ParadigmGateway.Utility.ParadigmStaticValue.NoSocialOffer;
                                                    GenerateDigitalGiftCardResp.Status = "Failed".ToString();
                                                    ParadigmGateway.Utility.ErrorLogging.GiftCardOfferLog("Social Offer is not available." + objDigitalGiftCardRequest.GeneratedSocialCards.ToString());
                                                    return GenerateDigitalGiftCardResp;
                                                }
                                            }
                                            else if (ObjGiftCardOfferAd.Count < 1)
                                            {
                                                // No IsYextOffer offers for this merchant name ends
                                                // the request with the no-offer message.
                                                GenerateDigitalGiftCardResp.StatusCode = ParadigmGateway.Utility.ParadigmStaticValue.FailedResponseCode;
                                                GenerateDigitalGiftCardResp.Message = ParadigmGateway.Utility.ParadigmStaticValue.NoSocialOffer;
                                                GenerateDigitalGiftCardResp.Status = "Failed".ToString();
                                                ParadigmGateway.Utility.ErrorLogging.GiftCardOfferLog("Social Offer is not available." + objDigitalGiftCardRequest.GeneratedSocialCards.ToString());
                                                return GenerateDigitalGiftCardResp;
                                            }
                                        }
                                        else
                                        {
                                            ParadigmGateway.Utility.ErrorLogging.GiftCardOfferLog("This is a GiftCard.");
                                            // With no offer flag set, any offer for the merchant
                                            // name qualifies. The newest one that passes the
                                            // validity procedure is used.
                                            List<GiftCardOfferAd> ObjGiftCardOfferAd = context.GiftCardOfferAd.Where(y => (y.MerchantName.ToLower().Trim().Replace(" ", "") == decodedStr.ToLower().Trim().Replace(" ", "") && y.MerchantName.ToLower().Trim().Replace(" ", "").Length == decodedStr.ToLower().Trim().Replace(" ", "").Length)).OrderByDescending(y => y.ID).ToList();
                                            // Finding no valid offer here is not an error. The
                                            // card is then issued for the fixed amount with the
                                            // request's OfferId.
                                            if (ObjGiftCardOfferAd != null && ObjGiftCardOfferAd.Count > 0)
                                            {
                                                foreach (var offer in ObjGiftCardOfferAd)
                                                {
                                                    var checkvalid = context.Ups_GiftCardOfferCheckdemo2(Convert.ToInt32(offer.ID)).FirstOrDefault();
                                                    if (checkvalid.ToString() == "1")
                                                    {
                                                        ParadigmGateway.Utility.ErrorLogging.GiftCardOfferLog("Offer is valid for Offer ID: " + offer.ID.ToString());
                                                        objDigitalGiftCardRequest.OfferId = offer.ID;
                                                        objDigitalGiftCardRequest.Amount = offer.AssignedAmount.ToString();
                                                        objDigitalGiftCardRequest.IsPercentage = offer.IsPercentage;
                                                        // Coupon and social flags are both cleared so the
                                                        // card is stored as a plain gift card, even though
                                                        // it is tied to an offer.
                                                        objDigitalGiftCardRequest.IsCouponCard = 0;
                                                        objDigitalGiftCardRequest.IsSocialOffer = false;
                                                        objDigitalGiftCardRequest.GeneratedSocialCards = Convert.ToInt32(offer.GenerateCards);

                                                        GenerateDigitalGiftCardResp.StartDate = Convert.ToDateTime(offer.StartDate).ToString();
                                                        GenerateDigitalGiftCardResp.EndDate = Convert.ToDateTime(offer.EndDate).ToString();
                                                        GenerateDigitalGiftCardResp.OrderAmount = Convert.ToDecimal(offer.OrderAmount);
                                                        ParadigmGateway.Utility.ErrorLogging.GiftCardOfferLog("OfferId: " + offer.ID.ToString() + " Assigned Amount: " + objDigitalGiftCardRequest.Amount);
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // A merchant email with no payment-active transaction row ends the
                                // request with the terminal-not-found message.
                                GenerateDigitalGiftCardResp.StatusCode = ParadigmGateway.Utility.ParadigmStaticValue.FailedResponseCode;
                                GenerateDigitalGiftCardResp.Message = GiftCardResource.TerminalIdNotFound;
                                GenerateDigitalGiftCardResp.Status = "Failed".ToString();
                                GenerateDigitalGiftCardResp.GiftCardQRCode = string.Empty;
                                return GenerateDigitalGiftCardResp;
                            }
                            ///Code End : Get UserId & Merchant Details
                        }
                        else
                        {
                            // No merchant email, from either the name match or the request, ends
                            // the request with the invalid-user message.
                            GenerateDigitalGiftCardResp.StatusCode = ParadigmGateway.Utility.ParadigmStaticValue.FailedResponseCode;
                            GenerateDigitalGiftCardResp.Message = GiftCardResource.InvalidUser;
                            GenerateDigitalGiftCardResp.Status = "Failed".ToString();
                            GenerateDigitalGiftCardResp.GiftCardQRCode = string.Empty;
                            return GenerateDigitalGiftCardResp;
                        }

                    }

                    // Second path: the caller supplies a merchant and terminal pair and no
                    // business name. Credit IDs are tried first, then debit IDs.
                    if (!string.IsNullOrEmpty(objDigitalGiftCardRequest.MerchantId) && !string.IsNullOrEmpty(objDigitalGiftCardRequest.TerminalId) && string.IsNullOrEmpty(objDigitalGiftCardRequest.DBAName))
                    {
                        var objUser = context.User.Where(x => x.CreditMerchantID == objDigitalGiftCardRequest.MerchantId && x.CreditTerminalID == objDigitalGiftCardRequest.TerminalId).FirstOrDefault();

                        // A credit match supplies the user ID and merchant email used later by the
                        // account, name and mail steps.
                        if (!object.Equals(objUser, null))
                        {
                            objDigitalGiftCardRequest.UserId = objUser.UserId;
                            objDigitalGiftCardRequest.MerchantEmailID = objUser.EmailId;
                        }

                        else
                        {
                            // Debit fallback. If neither pair matches, UserId and MerchantEmailID
                            // keep whatever the request carried.
                            objUser = context.User.Where(x => x.DebitMerchantID == objDigitalGiftCardRequest.MerchantId && x.DebitTerminalID == objDigitalGiftCardRequest.TerminalId).FirstOrDefault();
                            if (!object.Equals(objUser, null))
                            {
                                objDigitalGiftCardRequest.UserId = objUser.UserId;
                                objDigitalGiftCardRequest.MerchantEmailID = objUser.EmailId;
                            }
                        }

                        if (!object.Equals(objUser, null))
                        {
                            // PFAC users issue under their user merchant ID; otherwise the
                            // merchant ID stays as supplied. ISPFAC is set either way and later
                            // steers the name procedure and the card read-back.
                            if (objUser.IsPFACId)
                            {
                                objDigitalGiftCardRequest.MerchantId = objUser.UserMerchantID;
                                objDigitalGiftCardRequest.ISPFAC = true;
                            }
                            else
                            {
                                objDigitalGiftCardRequest.MerchantId = objDigitalGiftCardRequest.MerchantId;
                                objDigitalGiftCardRequest.ISPFAC = false;
                            }
                        }

                        // The business name for the QR text comes from the resolved user's
                        // merchant record. With no record, merchantName stays empty and the QR
                        // text is the bare card number.
                        var objBusinessDetail1 = context.MerchantBasicInformations.Where(x => x.UserID == objDigitalGiftCardRequest.UserId).FirstOrDefault();
                        if (!object.Equals(objBusinessDetail1, null))
                        {
                            var objBusinessDetail = context.BusinessDetails.Where(x => x.MerchantId == objBusinessDetail1.ID).FirstOrDefault();
                            if (objBusinessDetail != null)
                            {
                                merchantName = objBusinessDetail.BusinessName;
                            }
                        }
                    }
                    else
                    {
                        // Third path: no business name and no full merchant-terminal pair; it
                        // starts from the request's UserId. When DBAName is present this test is
                        // false and nothing here runs, because the first path has already resolved
                        // everything.
                        if (string.IsNullOrEmpty(objDigitalGiftCardRequest.DBAName))
                        {
                            // The user's email keys the same payment-active lookup used by the
                            // business-name path. Without an email nothing is resolved, and the
                            // flow continues with the request's own IDs.
                            var merEmail = context.User.Where(x => x.UserId == objDigitalGiftCardRequest.UserId).Select(x => x.EmailId).FirstOrDefault();
                            if (!string.IsNullOrEmpty(merEmail))
                            {
                                var objBankTeachMerchantDetail = context.USP_GetMechantTransactionUserDetails(merEmail).Where(x => x.IspaymentActive > 0).FirstOrDefault();
                                if (objBankTeachMerchantDetail != null)
                                {
                                    objDigitalGiftCardRequest.UserId = objBankTeachMerchantDetail.UserId;
                                    objDigitalGiftCardRequest.MerchantId = objBankTeachMerchantDetail.CreditMerchantID;
                                    objDigitalGiftCardRequest.TerminalId = objBankTeachMerchantDetail.CreditTerminalID;
                                    objDigitalGiftCardRequest.MerchantEmailID = merEmail;
                                    // The parent login for that email decides the PFAC flag. In
                                    // both branches the user merchant ID becomes the merchant ID;
                                    // only ISPFAC differs.
                                    var objUser = context.User.Where(x => x.EmailId == merEmail && x.IsParentLogin == true).FirstOrDefault();

                                    if (objUser != null)
                                    {
                                        if (objUser.IsPFACId)
                                        {
                                            objDigitalGiftCardRequest.ISPFAC = true;
                                            objDigitalGiftCardRequest.MerchantId = objUser.UserMerchantID;
                                        }
                                        else
                                        {
                                            objDigitalGiftCardRequest.ISPFAC = false;
                                            objDigitalGiftCardRequest.MerchantId = objUser.UserMerchantID;
                                        }

                                        var objBusinessDetail1 = context.MerchantBasicInformations.Where(x => x.UserID == objDigitalGiftCardRequest.UserId).FirstOrDefault();
                                        if (!object.Equals(objBusinessDetail1, null))
                                        {
                                            var objBusinessDetail = context.BusinessDetails.Where(x => x.MerchantId == objBusinessDetail1.ID).FirstOrDefault();
                                            if (objBusinessDetail != null)
                                            {
                                                merchantName = objBusinessDetail.BusinessName;
                                            }
                                        }
                                    }

                                }
                                else
                                {
                                    // A known email without a payment-active row ends the request
                                    // with the terminal-not-found message.
                                    GenerateDigitalGiftCardResp.StatusCode = ParadigmGateway.Utility.ParadigmStaticValue.FailedResponseCode;
                                    GenerateDigitalGiftCardResp.Message = GiftCardResource.TerminalIdNotFound;
                                    GenerateDigitalGiftCardResp.Status = "Failed".ToString();
                                    GenerateDigitalGiftCardResp.GiftCardQRCode = string.Empty;
                                    return GenerateDigitalGiftCardResp;
                                }
                            }
                        }
                    }

                }

                // Account resolution. With both merchant and terminal IDs the lookup includes the
                // terminal; otherwise only merchant ID and type are used.
                AccountDetails = new string[2];
                // Get/Create Account Id for MerchantId
                if (!string.IsNullOrEmpty(objDigitalGiftCardRequest.MerchantId) && !string.IsNullOrEmpty(objDigitalGiftCardRequest.TerminalId))
                {
                    AccountDetails = GetAccountNumberAssociatedMerchantIdAndTerminalID(objDigitalGiftCardRequest.MerchantId, objDigitalGiftCardRequest.TerminalId, objDigitalGiftCardRequest.MerchantType);
                }
                else
                {
                    AccountDetails = GetAccountNumberAssociatedMerchantId(objDigitalGiftCardRequest.MerchantId, objDigitalGiftCardRequest.MerchantType);
                }
                // Both helpers return a two-slot array. A null ID slot converts to 0, and a null
                // number slot leaves accountNumber null, which triggers account creation below.
                try
                {
                    accountNumber = AccountDetails[0];
                    giftCardAccId = Convert.ToInt32(AccountDetails[1]);
                }
                catch
                {

                }
                //is no account number found then get random account & create one for merchantId
                if (string.IsNullOrEmpty(accountNumber))
                {
                    using (GiftCardDataContextEntities context = new GiftCardDataContextEntities())
                    {
                        // Draws a fresh 14-digit number not yet in the account table. The creation
                        // procedure then links it to this merchant type, merchant and terminal.
                        string acNum = GetRandomAccountNumber();
                        // Output parameter for the procedure's error text; its value is not read
                        // afterwards.
                        var errParam = new System.Data.Entity.Core.Objects.ObjectParameter("Error", "Varchar(max)");
                        var giftCardAccountdetails = context.USP_CreateGiftCardAccount(acNum, objDigitalGiftCardRequest.MerchantType, objDigitalGiftCardRequest.MerchantId, objDigitalGiftCardRequest.TerminalId, errParam).FirstOrDefault();
                        // The procedure returns the created account. No row means creation failed,
                        // and the request ends with the account-not-found message.
                        if (giftCardAccountdetails != null)
                        {
                            accountNumber = giftCardAccountdetails.AccountNumber;
                            giftCardAccId = giftCardAccountdetails.AccountId;
                        }
                        else
                        {
                            GenerateDigitalGiftCardResp.StatusCode = ParadigmGateway.Utility.ParadigmStaticValue.FailedResponseCode;
                            GenerateDigitalGiftCardResp.Message = GiftCardResource.AccountNotFound;
                            GenerateDigitalGiftCardResp.Status = "Failed".ToString();
                            GenerateDigitalGiftCardResp.GiftCardQRCode = string.Empty;
                            return GenerateDigitalGiftCardResp;
                        }
                    }
                }

                // Logs the account that the card will be saved under, whether it was found or just
                // created.
                ParadigmGateway.Utility.ErrorLogging.LogInfo("AccountNumber: " + accountNumber + ",accountId : " + giftCardAccId.ToString());

                // The helper returns a list whose first element is the new card number; only that
                // element is used.
                result = GenericHandler.GenerateGifCardNumber();
                ParadigmGateway.Utility.ErrorLogging.LogTrace("GiftcardNumber object:" + new JavaScriptSerializer().Serialize(result));
                generatedGiftcardNumber = result[0];

                ParadigmGateway.Utility.ErrorLogging.LogTrace("Generated GiftCard Number:" + generatedGiftcardNumber);
                // Merchant details for the resolved user and merchant. They supply the address for
                // geocoding, the business name for the track-2 data and the merchant ID sent in
                // the sale request.
                objDetails = GetMerchant(objDigitalGiftCardRequest.UserId.ToString(), objDigitalGiftCardRequest.MerchantType, objDigitalGiftCardRequest.MerchantId);
                if (!object.Equals(objDetails, null))
                {
                    // A blank address is replaced with a fixed placeholder address so the
                    // geocoding call still has input.
                    if (string.IsNullOrWhiteSpace(objDetails.Address))
                    {
                        objDetails.Address = "1 Example Street, 0000 AA Exampletown, The Netherlands";
                    }

                    // The address is URL-encoded before it goes into the query string together
                    // with the configured API key.
                    var updatedAddress = HttpUtility.UrlEncode(objDetails.Address);
                    using (var client = new WebClient())
                    {
                        strGoogleApi = ConfigurationManager.AppSettings["GiftCardGoogleApiKey"].ToString();
                        uri = new Uri("https://maps.googleapis.com/maps/api/geocode/json?address=" + updatedAddress + "&key=" + strGoogleApi);
                        // Sets the protocol list on ServicePointManager, which is process-wide, so
                        // it also governs later HTTPS connections made elsewhere in the process.
                        System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls11 | System.Net.SecurityProtocolType.Tls12;
                        string response = client.UploadString(uri, "Get");

                        // The geocoding JSON is mapped onto LatLongResponse; only the first
                        // result's location is read.
                        var result1 = Newtonsoft.Json.JsonConvert.DeserializeObject<LatLongResponse>(response);
                        if (result1 != null)
                        {
                            // An empty result list or the ZERO_RESULTS status selects fixed
                            // fallback coordinates. Any other outcome takes the first result's
                            // latitude and longitude, replacing the values copied from the
                            // merchant record.
                            if (result1.results.Count != 0 && result1.status != "ZERO_RESULTS")
                            {
                                objDigitalGiftCardRequest.Latitude = Convert.ToString(result1.results[0]?.geometry?.location.lat);
                                objDigitalGiftCardRequest.Longitude = Convert.ToString(result1.results[0]?.geometry?.location.lng);
                            }
                            else
                            {
                                objDigitalGiftCardRequest.Latitude = "33.057030";
                                objDigitalGiftCardRequest.Longitude = "-96.739320";
                            }
                        }
                    }

                    int CARD_PIN = 0;
                    ParadigmGateway.Utility.ErrorLogging.LogTrace("Gift card user details:" + new JavaScriptSerializer().Serialize(objDetails));
                    // True for every merchant type except tap (case-insensitive). It becomes the
                    // second argument of the name procedure.
                    isUSerMllogin = !objDigitalGiftCardRequest.MerchantType.ToLower().Equals("tap");


                    // 1 only for the restaurant type and 0 for all others, because the procedure
                    // takes an integer.
                    int IsRestaurant = objDigitalGiftCardRequest.MerchantType.ToLower().Equals("restaurant") ? 1 : 0;

                    // This name is only logged. The QR text uses the merchantName resolved
                    // earlier.
                    string merchantNameFromCard = getMerchantNameFromCard(objDigitalGiftCardRequest.MerchantId, isUSerMllogin, objDigitalGiftCardRequest.MerchantType, IsRestaurant, objDigitalGiftCardRequest.ISPFAC);

                    ParadigmGateway.Utility.ErrorLogging.LogTrace("merchantName :" + merchantNameFromCard);
                    using (GiftCardDataContextEntities context = new GiftCardDataContextEntities())
                    {
                        // After the creation step, accountNumber can be empty here only if the
                        // creation procedure returned a row without a number. That case goes to
                        // the account-not-found branch.
                        if (!string.IsNullOrEmpty(accountNumber))
                        {
                            objGcard.UserID = objDigitalGiftCardRequest.UserId;
                            objGcard.CreatedBy = objDigitalGiftCardRequest.UserId;
                            objGcard.GiftCardNumber = generatedGiftcardNumber;
                            // Spaces are stripped from the card number before it goes into the
                            // track-2 string. The PIN is passed by reference and comes back as the
                            // five-digit part generated there.
                            string track2Data = GenerateGiftCardTrack2Data(objGcard.GiftCardNumber.Replace(" ", string.Empty), objDetails.BusinessName, ref CARD_PIN);
                            objGcard.GiftCardPin = CARD_PIN;
                            objGcard.GiftCardTrack2 = track2Data.ToString();
                            // New cards start with a zero assigned amount; the amount travels in
                            // the sale request below.
                            objGcard.AssignedAmount = 0.00M;
                            objGcard.OfferId = objDigitalGiftCardRequest.OfferId;

                            ///Code Start : Save giftcard in database
                            objGcard.IsSocialOffer = objDigitalGiftCardRequest.IsSocialOffer;
                            objGcard.IsCouponCard = Convert.ToBoolean(objDigitalGiftCardRequest.IsCouponCard);
                            objGcard.IsYextOffer = objDigitalGiftCardRequest.IsYextOffer;
                            // The card row is saved before the sale request, so it stays in the
                            // database whatever the sale outcome. saveGiftCard logs and swallows
                            // its own errors.
                            saveGiftCard(objGcard, giftCardAccId);
                            ///Code End : Save giftcard in database

                            ParadigmGateway.Utility.ErrorLogging.LogTrace("accountId :" + giftCardAccId.ToString());
                            ParadigmGateway.Utility.ErrorLogging.LogTrace("generated GiftCard Number: " + generatedGiftcardNumber);
                            ParadigmGateway.Utility.ErrorLogging.LogTrace("Merchant Type :" + objDigitalGiftCardRequest.MerchantType);
                            // Reads the saved card back through the print procedure. The returned
                            // QRCode is the business name without spaces followed by the card
                            // number, or the bare number when merchantName is empty.
                            objGcardDetails = GetGiftCard(giftCardAccId, generatedGiftcardNumber, objDigitalGiftCardRequest.MerchantType, objDigitalGiftCardRequest.ISPFAC, merchantName);

                            ParadigmGateway.Utility.ErrorLogging.LogTrace("objGcardDetails.QRCode" + objGcardDetails.QRCode);
                            // The QR text is sent base64-encoded in field S03. Example: "AB12"
                            // becomes "QUIxMg==".
                            string base64QRCode = Base64Encode(objGcardDetails.QRCode);
                            ParadigmGateway.Utility.ErrorLogging.LogTrace("Obj Gift Card details: " + SerializeGiftCardForLog(objGcardDetails));
                            var requestParser = new ParseXmlNAction();
                            // Sale By Gift Card
                            var requestText = new StringBuilder();
                            // The request is a list of Snn=value fields joined by ampersands in a
                            // fixed order. Empty fields are still sent as bare keys, and S12 is
                            // appended only when a terminal ID exists.
                            requestText.Append("S00=700&");//Sale process
                            requestText.Append("S01=" + objDigitalGiftCardRequest.UserId.ToString() + "&");
                            // The amount is sent as text exactly as stored on the request: the
                            // fixed value or an offer's AssignedAmount converted with ToString.
                            requestText.Append("S02=" + objDigitalGiftCardRequest.Amount + "&");
                            requestText.Append("S03=" + base64QRCode + "&");
                            requestText.Append("S04=" + objDetails.MerchantId + "&");
                            requestText.Append("S05=&");
                            requestText.Append("S06=" + objDigitalGiftCardRequest.TransactionType.ToString() + "&"); // 3
                            requestText.Append("S07=" + objDigitalGiftCardRequest.MerchantType + "&"); //Belviria, TAP
                            // S08 is written without a trailing ampersand; both S09 variants below
                            // begin with one, which keeps the separators consistent.
                            requestText.Append("S08=");//Employee Password is optional 
                            if (!string.IsNullOrEmpty(objDigitalGiftCardRequest.OrderId))
                            {
                                requestText.Append("&S09=" + objDigitalGiftCardRequest.OrderId + "&"); // Order id optional
                            }
                            else
                            {
                                requestText.Append("&S09=" + "&"); // Order id optional
                            }
                            requestText.Append("S10=" + objDigitalGiftCardRequest.DeviceType + "&");//"TAP+iPAD" Optional(For devicetype used: TAP+iPhone,TAP+iPad,TAP+Android,TAP+KioskT700,TAP+KioskT1000,TAP+Web,TAP+Win) 
                            requestText.Append("S11=" + objDigitalGiftCardRequest.EmployeeId.ToString());
                            if (!string.IsNullOrEmpty(objDigitalGiftCardRequest.TerminalId))
                            {
                                requestText.Append("&S12=" + objDigitalGiftCardRequest.TerminalId);
                            }

                            ParadigmGateway.Utility.ErrorLogging.LogTrace("Request Gift Card :" + requestText.ToString());

                            // ParseXmlNAction handles the sale request and replies with key=value
                            // pairs joined by ampersands.
                            swipeResult = Convert.ToString(requestParser.ParseNSendRequest(requestText.ToString()));
                            ParadigmGateway.Utility.ErrorLogging.GiftCardOfferLog("GiftCard Response: " + swipeResult);
                            ParadigmGateway.Utility.ErrorLogging.LogInfo("Gift card response :" + swipeResult);
                            var responseText = swipeResult;
                            // The first pair's value is the status and the second pair's value is
                            // the message. Example: a reply "a=X&b=Y" gives status X and message
                            // Y. A reply with fewer than two pairs throws and lands in the outer
                            // catch.
                            var splittedResponse = responseText.Split('&');
                            var statusCode = splittedResponse[0].Split('=');
                            // Success means the status equals the gateway's success code. Any
                            // other status returns the gateway's message as a failure.
                            if (statusCode[1].Equals(ParadigmGateway.Utility.ParadigmStaticValue.ResponseCode))
                            {
                                GenerateDigitalGiftCardResp.Message = splittedResponse[1].Split('=')[1];
                                GenerateDigitalGiftCardResp.GiftCardQRCode = objGcardDetails.QRCode;
                                GenerateDigitalGiftCardResp.GiftCardNumber = objGcardDetails.GiftCardNumber;
                                var objmobileDGC = new MobileDigitalGiftCardDetails();
                                objmobileDGC.QRCode = objGcardDetails.QRCode;
                                objmobileDGC.PhoneNumber = objDigitalGiftCardRequest.MobileNumber;
                                objmobileDGC.MerchantId = objDigitalGiftCardRequest.MerchantId;
                                objmobileDGC.Latitude = objDigitalGiftCardRequest.Latitude;
                                objmobileDGC.Longitude = objDigitalGiftCardRequest.Longitude;
                                objmobileDGC.GiftCardNumber = objGcardDetails.GiftCardNumber;
                                objmobileDGC.PinNumber = objGcardDetails.GiftCardPin;
                                // Three six-digit strings make 18 digits, and positions 4 through
                                // 15 form a 12-digit request ID. Example:
                                // "123456"+"654321"+"111222" yields "566543211112".
                                objmobileDGC.RequestId = (Get6Digits() + Get6Digits() + Get6Digits()).ToString().Substring(4, 12);
                                objmobileDGC.EmailId = objDigitalGiftCardRequest.EmailId;
                                objmobileDGC.CreatedBy = Convert.ToString(objDigitalGiftCardRequest.UserId);
                                objmobileDGC.CreatedDate = DateTime.UtcNow;
                                objmobileDGC.UserId = objDigitalGiftCardRequest.UserId;
                                objmobileDGC.IndustryTypes = objDigitalGiftCardRequest.MerchantType;
                                // A default notification text is stored unless the request
                                // supplies its own.
                                objmobileDGC.AppleNotificationMsg = "Apple Gift Card Notification";
                                if (!string.IsNullOrEmpty(objDigitalGiftCardRequest.AppleNotificationMsg))
                                {
                                    objmobileDGC.AppleNotificationMsg = objDigitalGiftCardRequest.AppleNotificationMsg;
                                }
                                objmobileDGC.WOMHeader = "Important Notice";
                                objmobileDGC.WOMMessage = "Test";
                                if (!string.IsNullOrEmpty(objDigitalGiftCardRequest.LogoPicture))
                                {
                                    ParadigmGateway.Utility.ErrorLogging.LogInfo("Upload gift card logo image");
                                    // An optional base64 image is uploaded and its stored file
                                    // name saved as the card's background image. A failed upload
                                    // stores an empty string.
                                    objmobileDGC.GiftCardBackgroundImage = UploadMerchantLogoImage(objDigitalGiftCardRequest.LogoPicture, objDigitalGiftCardRequest.UserId);
                                    ParadigmGateway.Utility.ErrorLogging.LogInfo("Uploaded gift card logo image");
                                }
                                // RequestId is copied back onto the request so SendEmailandMessage
                                // can find this record through the digital card view.
                                objDigitalGiftCardRequest.RequestId = objmobileDGC.RequestId;
                                objDigitalGiftCardRequest.TerminalId = objmobileDGC.TerminalId;
                                context.MobileDigitalGiftCardDetails.Add(objmobileDGC);
                                // This save must come before SendEmailandMessage, which reads the
                                // view by this RequestId.
                                context.SaveChanges();


                                // The link carries the request ID base64-encoded, appended
                                // directly to the configured base URL with no separator.
                                string encryptRequestId = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(objmobileDGC.RequestId));
                                string giftCardURL = Convert.ToString(ConfigurationManager.AppSettings["GiftCardURL"]);
                                string giftcardURLwithRequestId = giftCardURL + encryptRequestId;
                                GenerateDigitalGiftCardResp.GiftCardRequestId = encryptRequestId;
                                GenerateDigitalGiftCardResp.Language = objDigitalGiftCardRequest.Language;
                                GenerateDigitalGiftCardResp.StatusCode = ParadigmGateway.Utility.ParadigmStaticValue.ResponseCode;
                                // Success is set before notifications go out. A notification
                                // failure is logged inside SendEmailandMessage and does not change
                                // this status.
                                GenerateDigitalGiftCardResp.Status = "Success";
                                ///Code Start : Send Email & Sms
                                if (!string.IsNullOrEmpty(objDigitalGiftCardRequest.EmailId) || !string.IsNullOrEmpty(objDigitalGiftCardRequest.MobileNumber))
                                {
                                    // Reached only when the request has an email or a mobile
                                    // number. The email request starts empty and is filled only if
                                    // merchant settings are found below.
                                    EmailRequest objEmailRequest = new EmailRequest();
                                    // Merchant settings are looked up by the resolved merchant
                                    // email. With no match, the email request keeps its empty
                                    // defaults apart from the subject and recipient set below.
                                    var merchantBasicInformation = context.MerchantBasicInformations.Where(x => x.EmailAddress == objDigitalGiftCardRequest.MerchantEmailID).FirstOrDefault();
                                    if (merchantBasicInformation != null)
                                    {
                                        // The US-based flag picks one of two fixed app names. The
                                        // name then chooses the sender account in
                                        // SetEmailConfiguration and serves as the display-name
                                        // fallback.
                                        if (merchantBasicInformation.IsUSBased)
                                        {
                                            objDigitalGiftCardRequest.AppName = "QuadeLio";
                                        }
                                        else
                                        {
                                            objDigitalGiftCardRequest.AppName = "BelviriaGo";
                                        }
                                        // The business name signs the email. Without a business
                                        // record the app name is used instead.
                                        var objBusinessDetails1 = context.BusinessDetails.Where(x => x.MerchantId == merchantBasicInformation.ID).FirstOrDefault();
                                        if (objBusinessDetails1 != null)
                                        {
                                            DBAname = objBusinessDetails1.BusinessName;
                                        }
                                        else
                                        {
                                            DBAname = objDigitalGiftCardRequest.AppName;
                                        }

                                        // Host, port, SSL and sender account come from
                                        // configuration and the database app settings for this app
                                        // name; the body is filled in afterwards.
                                        objEmailRequest = SetEmailConfiguration(objDigitalGiftCardRequest.AppName, context);

                                        // Language "en" in any case gets the English HTML body,
                                        // any other non-empty language the Spanish one, and an
                                        // empty language the English one.
                                        if (!string.IsNullOrEmpty(merchantBasicInformation.Language))
                                        {
                                            if (merchantBasicInformation.Language.ToLower() == "en")
                                            {
                                                objEmailRequest.Body = "<html><head></head><body>Hi,<br/><br/> You have received a digital gift card from  " + DBAname + ".<br/><br/>Click here to view & add to your mobile wallet. <a href=" + giftcardURLwithRequestId + ">" + giftcardURLwithRequestId + "</a> <br/><br/><br/><br/> Regards <br/><br/> " + DBAname + " <body/></html>";
                                            }
                                            else
                                            {
                                                objEmailRequest.Body = "<html><head></head><body>Hola,<br/><br/> Ha recibido una tarjeta de regalo digital de " + DBAname + ".<br/><br/>Haga clic aquí para ver y agregar a su billetera móvil. <a href=" + giftcardURLwithRequestId + ">" + giftcardURLwithRequestId + "</a> <br/><br/><br/><br/> Regards <br/><br/> " + DBAname + " <body/></html>";
                                            }
                                        }
                                        else
                                        {
                                            objEmailRequest.Body = "<html><head></head><body>Hi,<br/><br/> You have received a digital gift card from  " + DBAname + ".<br/><br/>Click here to view & add to your mobile wallet. <a href=" + giftcardURLwithRequestId + ">" + giftcardURLwithRequestId + "</a> <br/><br/><br/><br/> Regards <br/><br/> " + DBAname + " <body/></html>";
                                        }

                                    }
                                    // Subject and recipient are set even when no merchant record
                                    // was found, so SendEmail may run with empty host and sender
                                    // fields.
                                    objEmailRequest.Subject = ParadigmGateway.Utility.ParadigmStaticValue.DigitalGiftCard;
                                    objEmailRequest.ToEmailId = objDigitalGiftCardRequest.EmailId;
                                    ParadigmGateway.Utility.ErrorLogging.LogInfo("Digital Gift Card Request :" + new JavaScriptSerializer().Serialize(objDigitalGiftCardRequest));

                                    ParadigmGateway.Utility.ErrorLogging.LogInfo("giftcardURLwithRequestId :" + giftcardURLwithRequestId);
                                    ParadigmGateway.Utility.ErrorLogging.LogInfo("objEmailRequest :" + SerializeEmailRequestForLog(objEmailRequest));
                                    // The logged app name is the one chosen above. It is also
                                    // passed on, so the sender account and the display-name
                                    // fallback agree.
                                    ParadigmGateway.Utility.ErrorLogging.LogInfo("objDigitalGiftCardRequest.AppName :" + objDigitalGiftCardRequest.AppName);
                                    ///Code Start : Send Email
                                    SendEmailandMessage(objDigitalGiftCardRequest, giftcardURLwithRequestId, objEmailRequest, objDigitalGiftCardRequest.AppName, objDigitalGiftCardRequest.CountryCodeKeyValue);
                                    ///Code End : Send Email            

                                    ParadigmGateway.Utility.ErrorLogging.LogInfo("GenerateDigitalGiftCard Response:" + GenerateDigitalGiftCardResp);
                                }
                                /// Code End : Send Email & Sms
                            }
                            else
                            {
                                // Gateway declined: the gateway's message is returned and the QR
                                // code is cleared, while the card row saved earlier remains.
                                GenerateDigitalGiftCardResp.StatusCode = ParadigmGateway.Utility.ParadigmStaticValue.FailedResponseCode;
                                GenerateDigitalGiftCardResp.Message = splittedResponse[1].Split('=')[1];
                                GenerateDigitalGiftCardResp.Status = "Failed".ToString();
                                GenerateDigitalGiftCardResp.GiftCardQRCode = string.Empty;
                            }
                        }
                        else
                        {
                            // Reached when accountNumber is empty after the lookup and creation
                            // steps.
                            GenerateDigitalGiftCardResp.StatusCode = ParadigmGateway.Utility.ParadigmStaticValue.FailedResponseCode;
                            GenerateDigitalGiftCardResp.Message = GiftCardResource.AccountNotFound;
                            GenerateDigitalGiftCardResp.Status = "Failed".ToString();
                            GenerateDigitalGiftCardResp.GiftCardQRCode = string.Empty;
                        }
                    }
                }
                else
                {
                    GenerateDigitalGiftCardResp.StatusCode = ParadigmGateway.Utility.ParadigmStaticValue.FailedResponseCode;
                    GenerateDigitalGiftCardResp.Message = GiftCardResource.InvalidUser;
                    GenerateDigitalGiftCardResp.Status = "Failed".ToString();
                    GenerateDigitalGiftCardResp.GiftCardQRCode = string.Empty;
                }
            }
            catch (Exception ex)
            {
                // Any exception ends here, including those from geocoding, the sale request and
                // reply parsing. It is logged twice, and the partly filled response is returned.
                ParadigmGateway.Utility.ErrorLogging.LogError(ex);
                ParadigmGateway.Utility.ErrorLogging.GiftCardOfferLog("GenerateDigitalGiftcard Error Message: " + ex);
            }
            return GenerateDigitalGiftCardResp;
        }

        /// <summary>
        /// Builds the plain-text message used for texts, then sends over the channels named by
        /// SendVia, using the prepared email request and the link. It reads the digital card view
        /// by RequestId, so the mobile card record must be saved first.
        /// </summary>
        public void SendEmailandMessage(DigitalGiftCardRequest objDigitalGiftCardRequest, string GiftCardUrl, EmailRequest objEmailRequest, string AppName, string CountryCodeKeyValue)
        {
            string body = string.Empty;
            BusinessDetail merchantBusinessDetail = new BusinessDetail();
            tbl_CustomerInformation objCustomerDetail = new tbl_CustomerInformation();
            string CustomerName = string.Empty;
            using (GiftCardDataContextEntities context = new GiftCardDataContextEntities())
            {
                // The view row for this request supplies the business name placed in the message
                // text.
                var merchantdbaname = context.VGetDigitalGiftCardDetails.Where(x => x.RequestId == objDigitalGiftCardRequest.RequestId).FirstOrDefault();
                ParadigmGateway.Utility.ErrorLogging.LogInfo("SendEmailandMessage GiftCradDbaName Response :" + new JavaScriptSerializer().Serialize(merchantdbaname));

                // The merchant is looked up by user ID first and by merchant email as a fallback.
                // Its Language picks English or Spanish text.
                var objmerchantBasicInformation = context.MerchantBasicInformations.Where(x => x.UserID == objDigitalGiftCardRequest.UserId).FirstOrDefault();

                // Customer details are matched on both the recipient email and the merchant's user
                // ID.
                var objCustomerDetails = context.tbl_CustomerInformation.Where(x => x.EmailId == objDigitalGiftCardRequest.EmailId && x.UserId == objDigitalGiftCardRequest.UserId).FirstOrDefault();
                if (objCustomerDetails != null)
                {
                    // First and last names are joined with no separator: "Ann" and "Lee" give
                    // "AnnLee".
                    CustomerName = objCustomerDetails.FirstName + objCustomerDetails.LastName;
                }

                if (objmerchantBasicInformation == null)
                {
                    objmerchantBasicInformation = context.MerchantBasicInformations.Where(x => x.EmailAddress == objDigitalGiftCardRequest.MerchantEmailID).FirstOrDefault();
                }
                ParadigmGateway.Utility.ErrorLogging.LogInfo("SendEmailandMessage objmerchantBasicInformation Response :" + objmerchantBasicInformation);
                // A caller-supplied message, when present, is placed before the standard text.
                if (!string.IsNullOrEmpty(objDigitalGiftCardRequest.GiftCardMsg))
                {
                    // Only "en", in any case, selects English; every other language gets the
                    // Spanish text.
                    if (objmerchantBasicInformation.Language.ToLower() == "en")
                    {
                        if (!string.IsNullOrEmpty(CustomerName))
                        {
                            body = objDigitalGiftCardRequest.GiftCardMsg + " Hello " + CustomerName + " !   You have received a digital gift card from: " + merchantdbaname.BusinessName + ". Please click here to see the gift card:" + GiftCardUrl + ". Thanks for your business!";
                        }
                        else
                        {
                            body = objDigitalGiftCardRequest.GiftCardMsg + " Hello !  You have received a digital gift card from: " + merchantdbaname.BusinessName + ". Please click here to see the gift card:" + GiftCardUrl + ". Thanks for your business!";
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(CustomerName))
                        {
                            body = objDigitalGiftCardRequest.GiftCardMsg + " ¡Hola" + CustomerName + "! Ha recibido una tarjeta de regalo digital de:" + merchantdbaname.BusinessName + " Por favor, haga clic aquí para ver la tarjeta de regalo:" + GiftCardUrl + " .¡Gracias por su negocio!";
                        }
                        else
                        {
                            body = objDigitalGiftCardRequest.GiftCardMsg + " ¡Hola ! Ha recibido una tarjeta de regalo digital de:" + merchantdbaname.BusinessName + " Por favor, haga clic aquí para ver la tarjeta de regalo:" + GiftCardUrl + " .¡Gracias por su negocio!";
                        }
                    }
                }
                else
                {
                    if (objmerchantBasicInformation.Language.ToLower() == "en")
                    {
                        if (!string.IsNullOrEmpty(CustomerName))
                        {
                            body = "Hello " + CustomerName + " !   You have received a digital gift card from: " + merchantdbaname.BusinessName + ". Please click here to see the gift card:" + GiftCardUrl + ". Thanks for your business!";
                        }
                        else
                        {
                            body = "Hello !  You have received a digital gift card from: " + merchantdbaname.BusinessName + ". Please click here to see the gift card:" + GiftCardUrl + ". Thanks for your business!";
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(CustomerName))
                        {
                            body = "¡Hola" + CustomerName + "! Ha recibido una tarjeta de regalo digital de:" + merchantdbaname.BusinessName + " Por favor, haga clic aquí para ver la tarjeta de regalo:" + GiftCardUrl + " .¡Gracias por su negocio!";
                        }
                        else
                        {
                            body = "¡Hola ! Ha recibido una tarjeta de regalo digital de:" + merchantdbaname.BusinessName + " Por favor, haga clic aquí para ver la tarjeta de regalo:" + GiftCardUrl + " .¡Gracias por su negocio!";
                        }
                    }
                }
            }

            #region Send Email & SMS code Start
            // A fresh helper for this call, reassigned to the instance field.
            _ObjSendMessageDetail = new SendMessageDetail();
            try
            {
                // An empty SendVia is derived here: both contacts give ET (email plus text), and
                // email alone gives email. With only a mobile number, nothing is derived.
                if (objDigitalGiftCardRequest.SendVia == null || string.IsNullOrWhiteSpace(objDigitalGiftCardRequest.SendVia))
                {
                    if (!string.IsNullOrEmpty(objDigitalGiftCardRequest.MobileNumber) && !string.IsNullOrEmpty(objDigitalGiftCardRequest.EmailId))
                    {
                        objDigitalGiftCardRequest.SendVia = MessageLog.ET.ToString();
                    }
                    else if (!string.IsNullOrEmpty(objDigitalGiftCardRequest.EmailId))
                    {
                        objDigitalGiftCardRequest.SendVia = MessageLog.email.ToString();
                    }
                }

                // Channel codes are compared case-insensitively through ToUpper. Each branch also
                // requires the contacts it uses, and the first matching branch is the only one
                // that runs.
                if (objDigitalGiftCardRequest.SendVia.ToUpper().Equals(MessageLog.sms.ToString().ToUpper()) && !string.IsNullOrEmpty(objDigitalGiftCardRequest.MobileNumber))
                {
                    // sms code: text message only, to the mobile number.
                    _ObjSendMessageDetail.SendTwilioMessage(objDigitalGiftCardRequest.MobileNumber, body);//Only Message
                }
                else if (objDigitalGiftCardRequest.SendVia.ToUpper().Equals(MessageLog.email.ToString().ToUpper()) && !string.IsNullOrEmpty(objDigitalGiftCardRequest.EmailId))
                {
                    // email code: email only. Recipient, subject and body come from
                    // objEmailRequest; the user ID and merchant email decide the display name.
                    SendEmail(objEmailRequest, AppName, objDigitalGiftCardRequest.UserId, objDigitalGiftCardRequest.MerchantEmailID);//Only Email
                }
                else if (objDigitalGiftCardRequest.SendVia.ToUpper().Equals(MessageLog.Whatsapp.ToString().ToUpper()) && !string.IsNullOrEmpty(objDigitalGiftCardRequest.MobileNumber))//Whatsapp
                {
                    // Whatsapp code: a chat message carrying the link, the user ID, the merchant
                    // email, the app name and the country code key.
                    _ObjSendMessageDetail.SendMessageViaWhatsappForGiftCard(objDigitalGiftCardRequest.MobileNumber, GiftCardUrl, "GiftCard", Convert.ToInt32(objDigitalGiftCardRequest.UserId), objDigitalGiftCardRequest.MerchantEmailID, objDigitalGiftCardRequest.AppName, CountryCodeKeyValue);

                }
                else if (objDigitalGiftCardRequest.SendVia.ToUpper().Equals(MessageLog.WT.ToString().ToUpper()) && !string.IsNullOrEmpty(objDigitalGiftCardRequest.MobileNumber))//TwilioMessage + Whatsapp
                {
                    // WT code: the chat message first, then the text message.
                    _ObjSendMessageDetail.SendMessageViaWhatsappForGiftCard(objDigitalGiftCardRequest.MobileNumber, GiftCardUrl, "GiftCard", Convert.ToInt32(objDigitalGiftCardRequest.UserId), objDigitalGiftCardRequest.MerchantEmailID, objDigitalGiftCardRequest.AppName, CountryCodeKeyValue);
                    _ObjSendMessageDetail.SendTwilioMessage(objDigitalGiftCardRequest.MobileNumber, body);
                }
                else
                if (objDigitalGiftCardRequest.SendVia.ToUpper().Equals(MessageLog.WET.ToString().ToUpper()) && !string.IsNullOrEmpty(objDigitalGiftCardRequest.EmailId) && !string.IsNullOrEmpty(objDigitalGiftCardRequest.MobileNumber))//Whatsapp + Email + SMS
                {
                    // WET code: chat message, email and text message, in that order. Email and
                    // mobile number must both be present.
                    _ObjSendMessageDetail.SendMessageViaWhatsappForGiftCard(objDigitalGiftCardRequest.MobileNumber, GiftCardUrl, "GiftCard", Convert.ToInt32(objDigitalGiftCardRequest.UserId), objDigitalGiftCardRequest.MerchantEmailID, objDigitalGiftCardRequest.AppName, CountryCodeKeyValue);
                    SendEmail(objEmailRequest, AppName, objDigitalGiftCardRequest.UserId, objDigitalGiftCardRequest.MerchantEmailID);
                    _ObjSendMessageDetail.SendTwilioMessage(objDigitalGiftCardRequest.MobileNumber, body);
                }
                else if (objDigitalGiftCardRequest.SendVia.ToUpper().Equals(MessageLog.ET.ToString().ToUpper()) && !string.IsNullOrEmpty(objDigitalGiftCardRequest.EmailId) && !string.IsNullOrEmpty(objDigitalGiftCardRequest.MobileNumber))
                {
                    // ET code: email, then text message.
                    SendEmail(objEmailRequest, AppName, objDigitalGiftCardRequest.UserId, objDigitalGiftCardRequest.MerchantEmailID);
                    _ObjSendMessageDetail.SendTwilioMessage(objDigitalGiftCardRequest.MobileNumber, body);  //Email + SMS
                }
                else if (objDigitalGiftCardRequest.SendVia.ToUpper().Equals(MessageLog.WE.ToString().ToUpper()) && !string.IsNullOrEmpty(objDigitalGiftCardRequest.EmailId) && !string.IsNullOrEmpty(objDigitalGiftCardRequest.MobileNumber))
                {
                    // WE code: chat message, then email.
                    _ObjSendMessageDetail.SendMessageViaWhatsappForGiftCard(objDigitalGiftCardRequest.MobileNumber, GiftCardUrl, "GiftCard", Convert.ToInt32(objDigitalGiftCardRequest.UserId), objDigitalGiftCardRequest.MerchantEmailID, objDigitalGiftCardRequest.AppName, CountryCodeKeyValue);
                    SendEmail(objEmailRequest, AppName, objDigitalGiftCardRequest.UserId, objDigitalGiftCardRequest.MerchantEmailID);
                }
                else
                {
                    // Any other code, or a known code whose required contacts are missing, falls
                    // back to email plus text message.
                    SendEmail(objEmailRequest, AppName, objDigitalGiftCardRequest.UserId, objDigitalGiftCardRequest.MerchantEmailID);
                    _ObjSendMessageDetail.SendTwilioMessage(objDigitalGiftCardRequest.MobileNumber, body);  //Email + SMS
                }
            }
            catch (Exception ex)
            {
                // A failure in one channel skips the remaining sends of that branch and is only
                // logged; the caller is not informed.
                ParadigmGateway.Utility.ErrorLogging.LogError(ex);
            }
            #endregion
        }

        /// <summary>
        /// Chooses the sender display name. It uses the business name of the merchant found by user
        /// ID, or else by approved merchant email. Failing that it uses the app name, and a fixed
        /// default when the app name is empty. A userId of 0 or less returns an empty string.
        /// </summary>
        public string GetMerchantBusinessName(int userId, string AppName, string EmailAddress)
        {
            string businessName = string.Empty;
            BusinessDetail merchantBusinessDetail = new BusinessDetail();
            using (GiftCardDataContextEntities context = new GiftCardDataContextEntities())
            {
                if (userId > 0)
                {
                    // The lookup by user ID comes first. The email fallback below additionally
                    // requires the merchant to be approved.
                    var objMerchantBasicInformation = context.MerchantBasicInformations.Where(x => x.UserID == userId).FirstOrDefault();
                    if (objMerchantBasicInformation == null)
                    {
                        objMerchantBasicInformation = context.MerchantBasicInformations.Where(x => x.EmailAddress == EmailAddress && x.IsApproved == true).FirstOrDefault();
                    }
                    if (objMerchantBasicInformation != null)
                    {
                        merchantBusinessDetail = context.BusinessDetails.Where(x => x.MerchantId == objMerchantBasicInformation.ID).FirstOrDefault();
                        if (!object.Equals(merchantBusinessDetail, null))
                        {
                            businessName = merchantBusinessDetail.BusinessName;
                        }
                        else
                        {
                            // Without a business record the app name is used, and it may itself be
                            // null or empty.
                            businessName = AppName;
                        }
                        // Catches both a null business name in the record and a null app name from
                        // the branch above. Example: no business row and AppName null lead to the
                        // fixed default name.
                        if (businessName == null)
                        {
                            if (string.IsNullOrEmpty(AppName))
                            {
                                businessName = "Belviria";
                            }
                            else
                            {
                                businessName = AppName;
                            }
                        }
                    }
                    else
                    {
                        // No merchant found either way: the same fallback to the app name or the
                        // fixed default.
                        if (string.IsNullOrEmpty(AppName))
                        {
                            businessName = "Belviria";
                        }
                        else
                        {
                            businessName = AppName;
                        }

                    }
                }
            }
            return businessName;
        }

        /// <summary>
        /// Stores a base64 image, optionally prefixed with a PNG, JPG or JPEG data URL, through the
        /// S3Bucket helper. Returns the generated file name, or an empty string on any failure.
        /// </summary>
        public string UploadMerchantLogoImage(string BackgroundImage, int UserId)
        {
            string ImageName = string.Empty;
            string returnFileName = string.Empty;
            try
            {
                if (!string.IsNullOrEmpty(BackgroundImage))
                {
                    // Only these three prefixes are stripped. Any other prefix makes
                    // FromBase64String throw, which is logged and yields an empty name.
                    var strBase64Data = BackgroundImage.Replace("data:image/png;base64,", string.Empty).Replace("data:image/jpg;base64,", string.Empty).Replace("data:image/jpeg;base64,", string.Empty);

                    byte[] imageBytes = Convert.FromBase64String(strBase64Data);
                    System.IO.Stream stream = new System.IO.MemoryStream(imageBytes);
                    // A new GUID per upload keeps names unique, so repeated uploads for one user
                    // do not overwrite each other.
                    returnFileName = System.Guid.NewGuid().ToString() + ".jpeg";
                    // Images go into a folder per user: user 42 stores under GiftCard/42/GiftCard.
                    string filePath = "GiftCard/" + UserId.ToString() + "/GiftCard";

                    bool isUpload = ElvaDor.Utility.S3Bucket.sendMyFileToS3(stream, filePath, returnFileName);

                    // A false result from the upload helper leaves ImageName empty, and that is
                    // what is returned.
                    if (isUpload)
                    {
                        return returnFileName;
                    }
                }
            }
            catch (Exception ex)
            {
                ParadigmGateway.Utility.ErrorLogging.LogError(ex);
            }
            return ImageName;
        }

        /// <summary>
        /// Decodes a base64 image and saves it as a JPEG in the site's IOSItemImages folder, named
        /// from randomNumber. Returns that name, or an empty string when decoding or loading fails.
        /// </summary>
        public string Base64ToImage(string base64String, string randomNumber)
        {
            string image_name = string.Empty;
            Image image = null;
            try
            {
                byte[] byteBuffer = Convert.FromBase64String(base64String);
                using (MemoryStream memoryStream = new MemoryStream(byteBuffer, 0, byteBuffer.Length))
                {
                    memoryStream.Write(byteBuffer, 0, byteBuffer.Length);

                    // The second argument tells GDI+ to apply any color management data embedded
                    // in the image.
                    image = Image.FromStream(memoryStream, true);

                    memoryStream.Flush();

                    // Example: randomNumber "123" gives the file name image_123.jpeg.
                    image_name = "image_" + randomNumber + ".jpeg";
                    // MapPath resolves against the hosting environment, so saving works only
                    // inside a hosted web application.
                    var path = System.Web.Hosting.HostingEnvironment.MapPath("\\IOSItemImages\\" + image_name);
                    image.Save(path, System.Drawing.Imaging.ImageFormat.Jpeg);
                }
            }
            catch (Exception ex)
            {
                ParadigmGateway.Utility.ErrorLogging.LogError(ex);
            }
            return image_name;
        }

        /// <summary>
        /// Sends one HTML email using the settings in emailRequest. The sender's display name is
        /// the merchant business name from GetMerchantBusinessName. Errors are logged and not
        /// rethrown.
        /// </summary>
        public void SendEmail(EmailRequest emailRequest, string AppName, int UserId, string EmailAddress)
        {
            {
                ParadigmGateway.Utility.ErrorLogging.LogInfo("Send Mail Function call Email request appname useridResponse :" + SerializeEmailRequestForLog(emailRequest));
                try
                {
                    ParadigmGateway.Utility.ErrorLogging.LogTrace("Send email For Digital GIft card" + SerializeEmailRequestForLog(emailRequest));
                    // Sets the protocol list on ServicePointManager, which is process-wide, so
                    // later connections in the process use it as well.
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Ssl3 | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                    // The SMTP logon pairs the configured MailUserId with the password carried in
                    // the request. Host, port and SSL come from the request.
                    SmtpClient smtp = new SmtpClient
                    {
                        Host = emailRequest.Host,
                        Port = emailRequest.Port,
                        EnableSsl = emailRequest.EnableSsl,
                        DeliveryMethod = SmtpDeliveryMethod.Network,
                        UseDefaultCredentials = false,
                        Credentials = new NetworkCredential(ConfigurationManager.AppSettings["MailUserId"], emailRequest.FromPassword)
                    };
                    // Resolved for every send, so each email costs extra database queries for the
                    // display name.
                    string merchantName = GetMerchantBusinessName(UserId, AppName, EmailAddress);
                    ParadigmGateway.Utility.ErrorLogging.LogInfo("Send Mail Function MerchantDbaName Response :" + new JavaScriptSerializer().Serialize(merchantName));
                    using (MailMessage mail = new MailMessage(emailRequest.FromEmailId, emailRequest.ToEmailId)
                    {
                        Subject = emailRequest.Subject,
                        Body = emailRequest.Body
                    })
                    {
                        // Replaces the sender set by the constructor with the same address plus
                        // the merchant name as display name.
                        mail.From = new MailAddress(emailRequest.FromEmailId, merchantName);
                        mail.IsBodyHtml = true;
                        // BCC is a comma-separated list, and each part becomes a MailAddress. A
                        // malformed entry throws before Send, so the catch logs it and nothing is
                        // sent.
                        if (!string.IsNullOrEmpty(emailRequest.ToBCCEmailId))
                        {
                            var emails = emailRequest.ToBCCEmailId.Split(',');
                            for (int i = 0; i < emails.Length; i++)
                            {
                                mail.Bcc.Add(new MailAddress(emails[i].ToString()));
                            }
                        }
                        smtp.Send(mail);
                        mail.Dispose();
                    }
                    smtp.Dispose();
                }
                catch (Exception ex)
                {
                    ParadigmGateway.Utility.ErrorLogging.LogError(ex);
                }
            }
        }

        /// <summary>
        /// Projects only the listed fields. FromPassword is left out of the anonymous object, so it
        /// does not reach the log. A null request logs as null.
        /// </summary>
        private static string SerializeEmailRequestForLog(EmailRequest emailRequest)
        {
            if (emailRequest == null)
            {
                return new JavaScriptSerializer().Serialize(null);
            }
            return new JavaScriptSerializer().Serialize(new
            {
                emailRequest.Host,
                emailRequest.Port,
                emailRequest.EnableSsl,
                emailRequest.FromEmailId,
                emailRequest.ToEmailId,
                emailRequest.ToBCCEmailId,
                emailRequest.Subject,
                emailRequest.Body
            });
        }

        /// <summary>
        /// Likewise leaves the card's PIN and track-2 data out of the logged projection.
        /// </summary>
        private static string SerializeGiftCardForLog(GCard giftCard)
        {
            if (giftCard == null)
            {
                return new JavaScriptSerializer().Serialize(null);
            }
            return new JavaScriptSerializer().Serialize(new
            {
                giftCard.AccountId,
                giftCard.BusinessName,
                giftCard.MerchantName,
                giftCard.GiftCardNumber,
                giftCard.MerchantId,
                giftCard.TerminalID,
                giftCard.GiftCardMerchantAccount,
                giftCard.QRCode
            });
        }

        /// <summary>
        /// Starts from the Invoice mail settings in configuration. For a non-empty app name it then
        /// swaps the sender address and password, chosen by a case-insensitive substring match on
        /// the app name.
        /// </summary>
        public EmailRequest SetEmailConfiguration(string AppName, GiftCardDataContextEntities _db)
        {
            EmailRequest objEmailRequest = new EmailRequest();
            objEmailRequest.Host = ConfigurationManager.AppSettings["InvoiceMailHost"];
            objEmailRequest.Port = Convert.ToInt32(ConfigurationManager.AppSettings["InvoiceMailPort"]);
            // SSL is on only when the setting is exactly "1". A missing setting makes ToString
            // throw.
            objEmailRequest.EnableSsl = ConfigurationManager.AppSettings["InvoiceMailEnablessl"].ToString() == "1" ? true : false;
            objEmailRequest.FromEmailId = ConfigurationManager.AppSettings["InvoiceMailFrom"];
            objEmailRequest.FromPassword = ConfigurationManager.AppSettings["InvoiceMailPassword"];
            // An empty or null app name keeps the Invoice defaults for sender and password.
            if (!string.IsNullOrEmpty(AppName))
            {
                // The tests run in the order shown, and the first matching substring wins. Each
                // branch reads address and password from database AppSettings rows whose key
                // contains the given text, taking the first such row.
                if (AppName.ToLower().Contains("quadelio"))
                {
                    objEmailRequest.FromEmailId = _db.AppSettings.Where(x => x.Key.Contains("QuadeLioMailAddress")).Select(x => x.Value).FirstOrDefault();
                    objEmailRequest.FromPassword = _db.AppSettings.Where(x => x.Key.Contains("QuadeLioPassword")).Select(x => x.Value).FirstOrDefault();
                }
                else if (AppName.ToLower().Contains("allied"))
                {
                    objEmailRequest.FromEmailId = _db.AppSettings.Where(x => x.Key.Contains("AlliedMailAddress")).Select(x => x.Value).FirstOrDefault();
                    objEmailRequest.FromPassword = _db.AppSettings.Where(x => x.Key.Contains("AlliedMailPassword")).Select(x => x.Value).FirstOrDefault();
                }
                else if (AppName.ToLower().Contains("belviria"))
                {
                    objEmailRequest.FromEmailId = _db.AppSettings.Where(x => x.Key.Contains("BelviriaMailAddress")).Select(x => x.Value).FirstOrDefault();
                    objEmailRequest.FromPassword = _db.AppSettings.Where(x => x.Key.Contains("BelviriaMailPassword")).Select(x => x.Value).FirstOrDefault();
                }
                else
                {
                    // No known substring: the instance fields loaded from configuration supply
                    // sender and password.
                    objEmailRequest.FromEmailId = mailFrom;
                    objEmailRequest.FromPassword = mailPassword;
                }
            }
            return objEmailRequest;
        }

        /// <summary>
        /// Returns six decimal digits drawn from a cryptographic random generator.
        /// </summary>
        public string Get6Digits()
        {
            uint iCount;
            int converstionRandom;
            do
            {
                byte[] intBytes = new byte[4];
                var rngCrypt = System.Security.Cryptography.RandomNumberGenerator.Create();
                rngCrypt.GetBytes(intBytes);
                // Four random bytes read as an unsigned integer and reduced modulo 1,000,000 give
                // a value from 0 to 999999.
                iCount = BitConverter.ToUInt32(intBytes, 0) % 1000000;
                // The unpadded number's first character is 0 only when the value itself is 0, so
                // the loop repeats only on a zero draw.
                converstionRandom = Convert.ToInt32(Convert.ToString(iCount).Substring(0, 1));
            } while (converstionRandom < 1);
            // Pads to six digits: 4213 becomes "004213".
            return string.Format("{0:D6}", iCount);
        }

        /// <Summary>
        /// encode the passed string in base64.
        /// This method is used to generate qrcode of card number. 
        /// </Summary>
        /// <returns></returns>
        public static string Base64Encode(string plainText)
        {
            // Encodes as UTF-8 before base64, so non-ASCII business names in QR text survive. A
            // null argument throws.
            var plainTextBytes = Encoding.UTF8.GetBytes(plainText);
            return Convert.ToBase64String(plainTextBytes);
        }


        /// <summary>
        /// Looks up the card's offer and asks a procedure to record the redemption. Returns true
        /// only when that procedure returns 1. An empty card number or a subtotal of zero or less
        /// returns false without any query.
        /// </summary>
        public bool RedeemGiftCardOffer(string GiftCardNum, decimal OrderSubTotalAmount)
        {
            decimal RedeemedOrderSubTotalAmount = 0;
            bool isDone = false;
            long result = 0;
            GiftCardOfferRedeemResp ObjRedeem = new GiftCardOfferRedeemResp();
            try
            {


                if (!string.IsNullOrEmpty(GiftCardNum) && OrderSubTotalAmount > 0)
                {
                    using (GiftCardDataContextEntities context = new GiftCardDataContextEntities())
                    {

                        // Confirms the card number exists; an unknown number leaves it null, and
                        // the queries below then find no offer.
                        ObjRedeem.GiftCardNumber = context.GiftCard.Where(x => x.GiftCardNumber == GiftCardNum).Select(x => x.GiftCardNumber).FirstOrDefault();
                        // The offer ID stored on the card. A card without an offer, or an unknown
                        // card, gives 0.
                        ObjRedeem.OfferId = Convert.ToInt64(context.GiftCard.Where(y => y.GiftCardNumber == ObjRedeem.GiftCardNumber).Select(y => y.OfferId).FirstOrDefault());
                        // Each offer field is read by its own query against the same offer ID.
                        ObjRedeem.OrderAmount = context.GiftCardOfferAd.Where(z => z.ID == ObjRedeem.OfferId).Select(y => y.OrderAmount).FirstOrDefault();
                        ObjRedeem.IsPercentage = context.GiftCardOfferAd.Where(z => z.ID == ObjRedeem.OfferId).Select(y => y.IsPercentage).FirstOrDefault();
                        ObjRedeem.AssignedAmount = context.GiftCardOfferAd.Where(z => z.ID == ObjRedeem.OfferId).Select(y => y.AssignedAmount).FirstOrDefault();
                        ObjRedeem.MaxDiscount = context.GiftCardOfferAd.Where(z => z.ID == ObjRedeem.OfferId).Select(y => y.TotalAmountSpent).FirstOrDefault();
                        if ((OrderSubTotalAmount >= ObjRedeem.OrderAmount) && (ObjRedeem.OrderAmount != null) && (!ObjRedeem.IsPercentage))
                        {
                            RedeemedOrderSubTotalAmount = (Convert.ToDecimal(OrderSubTotalAmount) - Convert.ToDecimal(ObjRedeem.AssignedAmount));
                        }
                        else
                        {
                            RedeemedOrderSubTotalAmount = (Convert.ToDecimal(OrderSubTotalAmount) - ((Convert.ToDecimal(ObjRedeem.OrderAmount) * Convert.ToDecimal(ObjRedeem.AssignedAmount))) / 100);
                        }
                        // The redemption procedure receives only the offer ID; a return value of 1
                        // marks success.
                        result = context.Ups_GiftCardOfferRedeemed1(Convert.ToInt32(ObjRedeem.OfferId));
                        if (result == 1)
                            isDone = true;
                    }
                    return isDone;
                }
                else
                    return isDone;

            }
            catch (Exception ex)
            {
                // Errors are logged and false is returned.
                ParadigmGateway.Utility.ErrorLogging.LogError(ex);
            }
            finally
            {
            }
            return isDone;
        }

        /// <summary>
        /// Inserts a new digital card row from the given object and writes the generated ID back
        /// into it. On error the failure is logged and the input is returned without an ID.
        /// </summary>
        public GiftCard saveGiftCard(GiftCard objGcard, int giftCardAccountId)
        {
            try
            {


                using (GiftCardDataContextEntities context = new GiftCardDataContextEntities())
                {

                    // A fresh entity is built, so only the listed fields are stored. IsActive and
                    // IsRejected start false and IsDigitalGiftCard true, whatever the input says.
                    GiftCard giftCardDetails = new GiftCard
                    {
                        UserID = objGcard.UserID,
                        GiftCardNumber = objGcard.GiftCardNumber,
                        GiftCardPin = objGcard.GiftCardPin,
                        GiftCardTrack2 = objGcard.GiftCardTrack2,
                        AssignedAmount = Convert.ToDecimal(objGcard.AssignedAmount),
                        AccountId = giftCardAccountId,
                        CreatedBy = objGcard.CreatedBy,
                        CreatedDate = DateTime.Now,
                        IsAssigned = objGcard.IsAssigned,
                        IsActive = false,
                        IsRejected = false,
                        IsDigitalGiftCard = true,
                        OfferId = objGcard.OfferId,
                        IsSocialOffer = objGcard.IsSocialOffer,
                        IsCouponCard = objGcard.IsCouponCard,
                        IsYextOffer = objGcard.IsYextOffer,
                        IsSmsOffer = objGcard.IsSmsOffer

                    };
                    context.GiftCard.Add(giftCardDetails);
                    context.SaveChanges();
                    // The generated key is on the entity once SaveChanges returns and is copied
                    // back to the caller's object.
                    objGcard.ID = Convert.ToInt32(giftCardDetails.ID);

                }
            }
            catch (Exception ex)
            {
                ParadigmGateway.Utility.ErrorLogging.LogError(ex);
            }
            finally
            {
            }
            return objGcard;
        }

        /// <summary>
        /// Get all details of giftcard using accountId and gift card number.
        /// </summary>
        /// <param name="AccountId"></param>
        /// <param name="GiftCardNumber"></param>
        /// <param name="MerchantType"></param>
        /// <param name="IsPFAC"></param>
        /// <returns></returns>
        public GCard GetGiftCard(int? AccountId, string GiftCardNumber, string MerchantType, Boolean IsPFAC, string businessName)
        {
            // An empty GCard is returned when the procedure finds nothing or throws.
            GCard response = new GCard();
            try
            {
                using (GiftCardDataContextEntities context = new GiftCardDataContextEntities())
                {
                    // The print procedure is keyed on account ID, card number, merchant type and
                    // PFAC flag; the first row is used.
                    var result = context.usp_PrintCardOnGiftCardAccId(AccountId, GiftCardNumber, MerchantType, IsPFAC).FirstOrDefault();
                    var GCardNumber = "";
                    if (result != null)
                    {
                        // Only spaces are removed from the prefix. Example: "Blue Cafe" with card
                        // number 12345 gives the QR text "BlueCafe12345".
                        if (!string.IsNullOrEmpty(businessName))
                            GCardNumber = businessName.Replace(" ", string.Empty) + result.GiftCardNumber;
                        else
                            GCardNumber = result.GiftCardNumber;

                        response = new GCard
                        {
                            AccountId = Convert.ToInt32(result.AccountId),
                            BusinessName = result.BusinessName,
                            MerchantName = result.MerchantName,
                            GiftCardNumber = result.GiftCardNumber,
                            GiftCardPin = result.GiftCardPin,
                            GiftCardTrack2 = result.GiftCardTrack2,
                            MerchantId = result.MerchantId,
                            TerminalID = result.TerminalId,
                            GiftCardMerchantAccount = result.AccountNumber,
                            QRCode = GCardNumber,

                        };
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is logged, at trace level, and the caller receives
                // the empty card.
                ParadigmGateway.Utility.ErrorLogging.LogTrace(ex.Message);
            }
            return response;
        }

        /// <summary>
        /// Method to generate track2 data using cardnumber and merchant name.
        /// </summary>
        /// <param name="cardNumber"></param>
        /// <param name="merchantName"></param>
        /// <param name="pinNumber"></param>
        /// <returns></returns>
        public string GenerateGiftCardTrack2Data(string cardNumber, string merchantName, ref int pinNumber)
        {
            // GetSecureRandomNumber excludes its upper bound, so the three-digit part comes from
            // 100 to 998.
            int first3pin = GetSecureRandomNumber(100, 999);
            first3pin = GetSecureRandomNumber(100, 999);
            // The five-digit part, 10000 to 99998, doubles as the card PIN returned through
            // pinNumber.
            int second5pin = GetSecureRandomNumber(10000, 99999);
            pinNumber = second5pin;
            // Layout: "%B" + card + "^" + name + "^" + digits + "?;" + card + "=" + digits.
            // Example: card 1234, name Shop and parts 123 and 45678 give
            // "%B1234^Shop^12345678?;1234=12345678".
            StringBuilder sb = new StringBuilder();
            sb.Append("%B");
            sb.Append(cardNumber);
            sb.Append("^");
            sb.Append(merchantName);
            sb.Append("^");
            sb.Append(first3pin);
            sb.Append(second5pin);
            sb.Append("?;");
            sb.Append(cardNumber);
            sb.Append("=");
            sb.Append(first3pin);
            sb.Append(second5pin);
            return sb.ToString();
        }

        /// <summary>
        /// Returns minValue plus a cryptographic random value modulo the range width, so results
        /// run from minValue to maxValue - 1. Example: bounds 100 and 999 with a random value of
        /// 1000 give 100 + 1000 % 899 = 201.
        /// </summary>
        private static int GetSecureRandomNumber(int minValue, int maxValue)
        {
            byte[] randomBytes = new byte[4];
            // A new generator is created and disposed on each call; only its four bytes are kept.
            using (var rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(randomBytes);
            }
            return minValue + (int)(BitConverter.ToUInt32(randomBytes, 0) % (uint)(maxValue - minValue));
        }

        /// <summary>
        /// Get Merchant details based on userId & MID.
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        public MLUserDetails GetMerchant(string userId, string merchantType, string MID)
        {
            // Details come from one of two sources depending on the merchant type, and are then
            // mapped onto a common MLUserDetails shape.
            WriteLog("Called Get merchant Method");
            MLUserDetails objMLUserDetails = new MLUserDetails();

            using (GiftCardDataContextEntities context = new GiftCardDataContextEntities())
            {
                // The merchant types held in ParadigmStaticValue.belviria and restaurant use the
                // multi-terminal procedure keyed by user ID. The input is lower-cased, while the
                // static values are compared as they are.
                if (merchantType.ToLower().Equals(ParadigmGateway.Utility.ParadigmStaticValue.belviria.ToString()) || merchantType.ToLower().Equals(ParadigmGateway.Utility.ParadigmStaticValue.restaurant.ToString()))
                {
                    var objMerhcnatDetail = context.GiftCardMultiTerminalUserDetail(userId, merchantType).FirstOrDefault();
                    objMLUserDetails.UserName = objMerhcnatDetail.UserName;
                    objMLUserDetails.UserId = objMerhcnatDetail.UserId;
                    objMLUserDetails.MerchantId = objMerhcnatDetail.CreditMerchantID;
                    objMLUserDetails.FirstName = objMerhcnatDetail.FirstName;
                    objMLUserDetails.LastName = objMerhcnatDetail.LastName;
                    objMLUserDetails.BusinessName = objMerhcnatDetail.BusinessName;
                    objMLUserDetails.Address = objMerhcnatDetail.Address;
                }
                else
                {

                    // Other types use the gift card user table. Rows whose merchant name is the
                    // admin value are excluded, MID must match exactly, and the type comparison is
                    // case-insensitive on both sides.
                    var objMerhcnatDetail = context.GiftCardUser.Where(x => x.Merchantname.ToString().ToLower() != ParadigmGateway.Utility.ParadigmStaticValue.admin.ToString() && x.MID == MID && x.MerchantType.ToLower().Equals(merchantType.ToLower())).FirstOrDefault();
                    // UserName joins first and last names with a single space.
                    objMLUserDetails.UserName = objMerhcnatDetail.Merchantname + " " + objMerhcnatDetail.MerchantLastname;
                    objMLUserDetails.UserId = objMerhcnatDetail.userid;
                    objMLUserDetails.MerchantId = objMerhcnatDetail.MID;
                    objMLUserDetails.FirstName = objMerhcnatDetail.Merchantname;
                    objMLUserDetails.LastName = objMerhcnatDetail.MerchantLastname;
                    objMLUserDetails.BusinessName = objMerhcnatDetail.BusinessName;
                    objMLUserDetails.Address = objMerhcnatDetail.Address;
                }

            }
            WriteLog("Get merchant Method response: " + objMLUserDetails);
            return objMLUserDetails;
        }

        /// <summary>
        /// Pass linked merchantId to get recently giftcard AccountNumber associated with given merchantId  to generate/link new Gift card 
        /// </summary>
        /// <param name="MerchantId"></param>
        /// <param name="MerchantType"></param>
        /// <returns></returns>
        public string[] GetAccountNumberAssociatedMerchantId(string MerchantId, string MerchantType)
        {
            // Both slots stay null when no account matches, which callers take as the cue to
            // create one.
            string[] result = new string[2];


            try
            {
                // Joins accounts to merchant links on AccountId and takes the first link with this
                // merchant ID and type. No ordering is applied, so when several links match, the
                // database decides which comes first.
                using (GiftCardDataContextEntities context = new GiftCardDataContextEntities())
                {
                    // Account Number will be search with combination of  merchantType & MID
                    GiftCardMerchantAccountNumber objDetails = context.GiftCardMerchantAccount.Join(context.GiftCardMerchants,
                                                            ga => ga.AccountId,
                                                            gm => gm.AccountId,
                                                           (ga, gm) => new
                                                           {
                                                               ga,
                                                               gm
                                                           }).Where(h1 => h1.gm.MerchantId == MerchantId && h1.gm.MerchantType == MerchantType).
                                                           Select(h1 => new GiftCardMerchantAccountNumber
                                                           {
                                                               AccountNumber = h1.ga.AccountNumber,
                                                               AccountId = h1.ga.AccountId
                                                           }).FirstOrDefault();
                    if (!object.Equals(objDetails, null))
                    {
                        result[0] = objDetails.AccountNumber;
                        // The ID is returned as text in slot 1, beside the number in slot 0.
                        result[1] = Convert.ToString(objDetails.AccountId);
                    }
                }

                return result;
            }
            catch
            {
                // Rethrows unchanged; database errors reach the caller.
                throw;
            }



        }

        /// <summary>
        /// Pass linked merchantId & terminalid to get recently giftcard AccountNumber associated with given merchantId  to generate/link new Gift card 
        /// </summary>
        /// <param name="MerchantId"></param>
        /// <param name="MerchantType"></param>
        /// <param name="terminalId"></param>
        /// <returns></returns>
        public string[] GetAccountNumberAssociatedMerchantIdAndTerminalID(string MerchantId, string TerminalId, string MerchantType)
        {
            // Same contract as GetAccountNumberAssociatedMerchantId: both slots are null when
            // nothing matches.
            string[] result = new string[2];
            try
            {
                // Same join, additionally filtered by terminal ID, so a merchant with one account
                // per terminal gets the account for this terminal.
                using (GiftCardDataContextEntities context = new GiftCardDataContextEntities())
                {
                    // Account Number will be search with combination of  merchantType & MID
                    GiftCardMerchantAccountNumber objDetails = context.GiftCardMerchantAccount.Join(context.GiftCardMerchants,
                                                            ga => ga.AccountId,
                                                            gm => gm.AccountId,
                                                           (ga, gm) => new
                                                           {
                                                               ga,
                                                               gm
                                                           }).Where(h1 => h1.gm.MerchantId == MerchantId && h1.gm.MerchantType == MerchantType && h1.gm.TerminalId == TerminalId).
                                                           Select(h1 => new GiftCardMerchantAccountNumber
                                                           {
                                                               AccountNumber = h1.ga.AccountNumber,
                                                               AccountId = h1.ga.AccountId
                                                           }).FirstOrDefault();
                    if (!object.Equals(objDetails, null))
                    {
                        result[0] = objDetails.AccountNumber;
                        result[1] = Convert.ToString(objDetails.AccountId);
                    }
                }

                return result;
            }
            catch
            {
                // Rethrows unchanged; database errors reach the caller.
                throw;
            }



        }

        /// <summary>
        /// Check of valid merchant to redeem this giftcard.
        /// </summary>
        /// <param name="qrcode"></param>
        /// <param name="merchatId"></param>
        /// <returns></returns>
        public bool IsValidMerchantForGiftCard(string qrcode, string merchatId)
        {
            try
            {
                using (GiftCardDataContextEntities context = new GiftCardDataContextEntities())
                {
                    bool IsValid = false;
                    // A card matches when its number appears anywhere inside qrcode, so the
                    // business-name prefix added by GetGiftCard does not prevent a match. Example:
                    // "BlueCafe12345" contains "12345".
                    var GiftCardId = context.GiftCard.Where(x => qrcode.Contains(x.GiftCardNumber)).Select(x => x.ID).FirstOrDefault();


                    // 0 is what FirstOrDefault yields when no card matches.
                    if (GiftCardId != 0)
                    {
                        IsValid = true;
                    }
                    return IsValid;
                }
            }
            catch
            {
                // Any error reads as not valid.
                return false;
            }
        }
        /// <summary>
        /// Check valid Merchant For GiftCard-Offer
        /// </summary>
        /// <param name="qrcode"></param>
        /// <param name="merchatId"></param>
        /// <returns></returns>
        public bool IsValidMerchantForGiftCard_Offer(string qrcode, string merchatId)
        {
            try
            {
                // The entry, the card text and the merchant ID are logged before any lookup, so a
                // failed check can be traced.
                WriteLog("started the Valid Merchant For GiftCard_Offer: ");

                WriteLog("GiftCard Number: " + qrcode);
                WriteLog("MerchantId: " + merchatId);
                using (GiftCardDataContextEntities context = new GiftCardDataContextEntities())
                {
                    bool IsValid = false;
                    // The card is found by containment within qrcode, in the same way as
                    // IsValidMerchantForGiftCard.
                    var GiftCardDetails = context.GiftCard.Where(x => qrcode.Contains(x.GiftCardNumber)).FirstOrDefault();    // To fetch Giftcard
                    var MobileDGCardDetail = context.MobileDigitalGiftCardDetails.Where(x => x.GiftCardNumber == GiftCardDetails.GiftCardNumber).FirstOrDefault();   // to fetch requestid for QUADELIO URL
                    // The merchant making the request is found by either its credit merchant ID or
                    // its user merchant ID.
                    var UserDetail = context.User.Where(x => x.CreditMerchantID == merchatId || x.UserMerchantID == merchatId).FirstOrDefault();    // User details based on merchant Id
                    var MerchantBasicDetail = context.MerchantBasicInformations.Where(y => y.UserID == UserDetail.UserId).FirstOrDefault(); // to fetch MB_id to call fetch BD_id
                    var BusinessDetail = context.BusinessDetails.Where(z => z.MerchantId == MerchantBasicDetail.ID).FirstOrDefault();
                    var GiftCardOfferAdDetail = context.GiftCardOfferAd.Where(a => a.ID == GiftCardDetails.OfferId).FirstOrDefault();
                  

                    if (GiftCardDetails != null)
                    {
                        // The card's owner is the user whose ID is stored on the card.
                        var MerchantDetailsAtApplicable = context.User.Where(x => x.UserId == GiftCardDetails.UserID).FirstOrDefault(); // giftcard's owner


                        if (MerchantDetailsAtApplicable != null)
                        {
                            // Valid only when the owner's user merchant ID equals that of the
                            // requesting merchant.
                            if (MerchantDetailsAtApplicable.UserMerchantID == UserDetail.UserMerchantID)    // to verify if logined Merchant & Card's Owner are same.
                                IsValid = true;
                        }
                    }
                    WriteLog("Valid Merchant For GiftCard_Offer Response: " + IsValid.ToString());
                    return IsValid;
                }
            }
            catch (Exception ex)
            {
                WriteLog("Error into gift card Offer balance enquiry: " + ex);

                ParadigmGateway.Utility.ErrorLogging.LogError(ex);
                // Any exception is logged to both logs and yields false.
                return false;
            }
        }

        /// <summary>
        /// Save details of giftcard sales transactions.
        /// </summary>
        /// <param name="TransactionId"></param>
        /// <param name="OrderId"></param>
        public void SaveGiftCardSaleDetails(int TransactionId, string OrderId)
        {
            try
            {
                using (GiftCardDataContextEntities context = new GiftCardDataContextEntities())
                {
                    // The invoice with this number must exist; its ID links the new sale row to
                    // the invoice.
                    var Id = context.InvoiceDetails.Where(x => x.InvoiceNumber.Equals(OrderId)).FirstOrDefault().Id;
                    // Without a transaction row for this ID nothing is stored.
                    GiftCardTransactionInfo objGCardTransation = context.GiftCardTransactionInfo.Where(x => x.TransactionID == TransactionId).FirstOrDefault();
                    if (objGCardTransation != null)
                    {
                        GiftCardSaleDetails saleDetails = new GiftCardSaleDetails();
                        saleDetails.Amount = objGCardTransation.TransactionAmount;
                        saleDetails.InvoiceNumber = OrderId;
                        saleDetails.GiftCardNumber = objGCardTransation.CardNumber;
                        saleDetails.Type = objGCardTransation.TransactionType;
                        // Sale rows are stamped in UTC, while gift card rows from saveGiftCard use
                        // local time.
                        saleDetails.CreatedDateTime = DateTime.UtcNow;
                        saleDetails.UserID = objGCardTransation.UserId;
                        saleDetails.InvoiceID = Id;
                        saleDetails.TransactionId = TransactionId;
                        context.GiftCardSaleDetails.Add(saleDetails);
                        context.SaveChanges();
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so the caller cannot tell whether the row
                // was written.
                ParadigmGateway.Utility.ErrorLogging.LogError(ex);
            }
            finally
            {
            }
        }
        
        /// <summary>
        /// Generating aNumber and checking with DB for uniqueness
        /// </summary>
        /// <returns></returns>
        public string GetRandomAccountNumber()
        {
            string accountNumber = string.Empty;
            bool isnotduplicate = false;
            int count = 0;
            try
            {
                using (GiftCardDataContextEntities context = new GiftCardDataContextEntities())
                {
                    // Fourteen random digits from GenericHandler.
                    accountNumber = GenericHandler.RandomDigits(14);
                    if (accountNumber.Length > 0)
                    {
                        // Redraws until no existing account has the number. Each pass costs one
                        // count query.
                        while (!isnotduplicate)
                        {
                            count = context.GiftCardMerchantAccount.Where(x => x.AccountNumber == accountNumber).Count();
                            if (count > 0)
                            {
                                accountNumber = GenericHandler.RandomDigits(14);
                                isnotduplicate = false;
                            }
                            else
                            {
                                isnotduplicate = true;
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // On error the last drawn number, or an empty string, is returned after logging.
                ParadigmGateway.Utility.ErrorLogging.LogError(ex);
            }
            finally
            {
            }
            return accountNumber;
        }

        // <summary>
        /// Generate giftcard once digital gift card request recieved .
        /// </summary>
        /// <param name="objDigitalGiftCardRequest"></param>
        /// <returns></returns>
        public DigitalGIftCardResponse GenerateDigitalGiftCardById(DigitalGiftCardRequest objDigitalGiftCardRequest)
        {
            // Follows the same flow as GenerateDigitalGiftcard, with these differences. A feature
            // check refuses social, coupon and SMS requests for merchants without that feature.
            // Social and SMS offers can be chosen by a generated code and are checked for expiry.
            // Coupon and IsYextOffer offers can be chosen by ID. The IsSmsOffer flag is saved on
            // the card.
            GiftCard objGcard = new GiftCard();
            GCard objGcardDetails = new GCard();
            DigitalGIftCardResponse GenerateDigitalGiftCardResp = new DigitalGIftCardResponse();
            BusinessDetail objBusinessDetails = new BusinessDetail();
            string swipeResult = string.Empty;
            string accountNumber = string.Empty;
            string DBAname = string.Empty;
            string expibgDate = string.Empty;
            string giftCardNum = string.Empty;
            int giftCardAccId = 0;
            string merchantName = string.Empty;
            int OfferId = 0;
            string[] AccountDetails = new string[2];
            List<string> result = null;
            string generatedGiftcardNumber = string.Empty;
            MLUserDetails objDetails;
            Uri uri;
            bool isUSerMllogin;
            string strGoogleApi;
            MerchantBasicInformation objMerchantBasicInformation;
            try
            {
                using (GiftCardDataContextEntities context = new GiftCardDataContextEntities())
                {

                    // Business-name path: when DBAName is present it fixes user, merchant,
                    // terminal, amount and offer, and the two later paths are skipped.
                    if (!string.IsNullOrEmpty(objDigitalGiftCardRequest.DBAName))
                    {
                        string decodedStr = string.Empty;
                        string strValue = string.Empty;
                        string strValueReq = objDigitalGiftCardRequest.DBAName;
                        Boolean Validbase64 = false;
                        if (!string.IsNullOrEmpty(strValueReq))
                        {
                            try
                            {
                                // The helper decides whether the value is base64 before any
                                // decoding is attempted.
                                Validbase64 = EncryptionManager.IsBase64(strValueReq);
                                if (Validbase64)
                                {
                                    strValue = EncryptionManager.Base64Decode(strValueReq);
                                    decodedStr = Convert.ToString(HttpUtility.UrlDecode(strValue));
                                    decodedStr = strValue.Replace("%", " ").Trim();
                                }
                                else
                                {
                                    // Non-base64 names are URL-decoded, remaining percent signs
                                    // become spaces, and the ends are trimmed.
                                    decodedStr = Convert.ToString(HttpUtility.UrlDecode(strValueReq));
                                    decodedStr = decodedStr.Replace("%", " ").Trim();
                                }
                            }
                            catch
                            {
                                // If the base64 handling throws, the raw value is treated as
                                // URL-encoded.
                                decodedStr = Convert.ToString(HttpUtility.UrlDecode(strValueReq));
                                decodedStr = decodedStr.Replace("%", " ").Trim();
                            }
                        }
                        // Business names are compared lower-cased with all spaces removed. The
                        // selected value is the merchant basic information ID, and no match gives
                        // 0.
                        long MBI_ID = context.BusinessDetails.Where(x => x.BusinessName.ToLower().Trim().Replace(" ", "") == decodedStr.ToLower().Trim().Replace(" ", "")).Select(x => x.MerchantId).FirstOrDefault();
                        if (MBI_ID > 0)

                        {
                            string merchantEmailId = context.MerchantBasicInformations.Where(x => x.ID == MBI_ID).Select(x => x.EmailAddress).FirstOrDefault();
                            // The email becomes the key for the transaction lookup; merchantName
                            // keeps the decoded name for the QR prefix.
                            if (merchantEmailId != null)
                            {
                                objDigitalGiftCardRequest.MerchantEmailID = merchantEmailId;
                                merchantName = decodedStr;
                            }
                        }

                        if (!string.IsNullOrEmpty(objDigitalGiftCardRequest.MerchantEmailID))
                        {
                            // Only payment-active rows (flag greater than zero) count, and the
                            // first one supplies the user and the credit IDs.
                            var objBankTeachMerchantDetails = context.USP_GetMechantTransactionUserDetails(objDigitalGiftCardRequest.MerchantEmailID).Where(x => x.IspaymentActive > 0).FirstOrDefault();
                            ParadigmGateway.Utility.ErrorLogging.LogInfo("DBAName User Response :" + new JavaScriptSerializer().Serialize(objBankTeachMerchantDetails));

                            if (objBankTeachMerchantDetails != null)
                            {
                                objDigitalGiftCardRequest.UserId = objBankTeachMerchantDetails.UserId;
                                objDigitalGiftCardRequest.MerchantId = objBankTeachMerchantDetails.CreditMerchantID;
                                objDigitalGiftCardRequest.TerminalId = objBankTeachMerchantDetails.CreditTerminalID;

                                // A user ID of 0 or less skips the user, feature and offer steps.
                                if (objDigitalGiftCardRequest.UserId > 0)
                                {
                                    var objUser = context.User.Where(x => x.UserId == objDigitalGiftCardRequest.UserId).FirstOrDefault(); //because of Searching MerchantTerminalId from User Object

                                    if (objUser != null)
                                    {
                                        // Starting amount when no offer applies; a chosen offer
                                        // replaces it.
                                        objDigitalGiftCardRequest.Amount = "5.00";
                                        objMerchantBasicInformation = context.MerchantBasicInformations.Where(x => x.UserID == objDigitalGiftCardRequest.UserId).FirstOrDefault();
                                        if (objMerchantBasicInformation != null)
                                        {
                                            objDigitalGiftCardRequest.Latitude = Convert.ToString(objMerchantBasicInformation.Latitude);
                                            objDigitalGiftCardRequest.Longitude = Convert.ToString(objMerchantBasicInformation.Longitude);

                                            objDigitalGiftCardRequest.Language = objMerchantBasicInformation.Language;
                                            GenerateDigitalGiftCardResp.Language = objMerchantBasicInformation.Language;
                                        }
                                        // PFAC users issue under the user merchant ID, others
                                        // under the credit merchant ID. Both take the credit
                                        // terminal ID.
                                        if (objUser.IsPFACId)
                                        {
                                            objDigitalGiftCardRequest.MerchantId = objUser.UserMerchantID;
                                            objDigitalGiftCardRequest.TerminalId = objUser.CreditTerminalID;
                                        }
                                        else
                                        {
                                            objDigitalGiftCardRequest.MerchantId = objUser.CreditMerchantID;
                                            //Apple app purpose added another field CreditTerminalId ,because in TAP+Local API,
                                            // we are using same filed againts to call single API /SaleWithGiftCard (Cash and Credit) & in belviria it was called different different API/Cash & /Credit
                                            objDigitalGiftCardRequest.TerminalId = objUser.CreditTerminalID;
                                        }
                                        // Do not change logic of merchanttype as it need to take on constant value as  we are considering only quadelio and belviria industry for postpaidgo business model.
                                        objDigitalGiftCardRequest.MerchantType = "belviria";
                                        // Transaction type, device type, app name and merchant
                                        // type are fixed here, whatever the request carried.
                                        objDigitalGiftCardRequest.TransactionType = 3;
                                        objDigitalGiftCardRequest.DeviceType = "QuadeLioWeb";
                                        objDigitalGiftCardRequest.AppName = "QuadeLio";

                                        ///Code Start: Check offer is valid or not
                                        
                                        if (objDigitalGiftCardRequest.IsSocialOffer || objDigitalGiftCardRequest.IsCouponCard == 1 || objDigitalGiftCardRequest.IsSocialOffer || objDigitalGiftCardRequest.IsSmsOffer)
                                        {
                                            // Social, coupon and SMS requests first ask a
                                            // procedure, keyed on the merchant email, whether the
                                            // feature is enabled. The first value, as text, is
                                            // converted to an integer, and 0 refuses the request.
                                            string IsActive = context.GetGot_UDatedetails(objDigitalGiftCardRequest.MerchantEmailID).FirstOrDefault().ToString();

                                            int _IsActive = Convert.ToInt32(IsActive);
                                            if (_IsActive == 0)
                                            {
                                                GenerateDigitalGiftCardResp.StatusCode = ParadigmGateway.Utility.ParadigmStaticValue.FailedResponseCode;
                                                GenerateDigitalGiftCardResp.Message = ParadigmGateway.Utility.ParadigmStaticValue.Got_Unotenabled;
                                                GenerateDigitalGiftCardResp.Status = "Failed".ToString();
                                                ParadigmGateway.Utility.ErrorLogging.GiftCardOfferLog("Merchant has not paid for Got_U.");
                                                return GenerateDigitalGiftCardResp;
                                            }
                                        }
                                        
                                        // Offer selection checks the flags in the order social,
                                        // coupon, IsYextOffer, IsSmsOffer, and otherwise any offer
                                        // for the merchant name.
                                        if (objDigitalGiftCardRequest.IsSocialOffer)
                                        {
                                            // A generated code or a positive Id selects one
                                            // specific social offer. Otherwise the newest valid
                                            // social offer is used, as in GenerateDigitalGiftcard.
                                            if (!string.IsNullOrEmpty(objDigitalGiftCardRequest.GenerateCode) || objDigitalGiftCardRequest.Id > 0)
                                            {
                                                // The specific offer must match the merchant name,
                                                // the social flag and the generated code exactly;
                                                // the validity procedure is not consulted on this
                                                // route.
                                                var Offer = context.GiftCardOfferAd.Where(y => (y.MerchantName.ToLower().Trim().Replace(" ", "") == decodedStr.ToLower().Trim().Replace(" ", "") && y.MerchantName.ToLower().Trim().Replace(" ", "").Length == decodedStr.ToLower().Trim().Replace(" ", "").Length && y.IsSocialOffer == true && y.GeneateCode == objDigitalGiftCardRequest.GenerateCode)).FirstOrDefault();
                                                if (Offer != null)
                                                {
                                                    ParadigmGateway.Utility.ErrorLogging.GiftCardOfferLog("Offer is valid for Offer ID: " + Offer.ID.ToString());
                                                    // The chosen offer sets the amount, the percentage
                                                    // flag and the card limit. The response carries its
                                                    // images, amount and business name so the caller can
                                                    // render the card.
                                                    objDigitalGiftCardRequest.OfferId = Offer.ID;
                                                    objDigitalGiftCardRequest.Amount = Offer.AssignedAmount.ToString();
                                                    objDigitalGiftCardRequest.IsPercentage = Offer.IsPercentage;
                                                    objDigitalGiftCardRequest.IsCouponCard = 0;
                                                    objDigitalGiftCardRequest.GeneratedSocialCards = Convert.ToInt32(Offer.GenerateCards);

                                                    GenerateDigitalGiftCardResp.StartDate = Convert.ToDateTime(Offer.StartDate).ToString();
                                                    GenerateDigitalGiftCardResp.EndDate = Convert.ToDateTime(Offer.EndDate).ToString();
                                                    GenerateDigitalGiftCardResp.OrderAmount = Convert.ToDecimal(Offer.OrderAmount);
                                                    GenerateDigitalGiftCardResp.IsSocialOffer = true;
                                                    GenerateDigitalGiftCardResp.LogoImagePath = Offer.LogoImageUrl;
                                                    GenerateDigitalGiftCardResp.BackgroundImagePath = Offer.BgImageUrl;
                                                    GenerateDigitalGiftCardResp.AssignedAmount = Convert.ToDecimal(Offer.AssignedAmount);
                                                    GenerateDigitalGiftCardResp.BusinessName = Offer.MerchantName;
                                                    GenerateDigitalGiftCardResp.IsPercentage = Offer.IsPercentage;

                                                    ParadigmGateway.Utility.ErrorLogging.GiftCardOfferLog("OfferId: " + Offer.ID.ToString() + " Assigned Amount: " + objDigitalGiftCardRequest.Amount);
                                                    if (objDigitalGiftCardRequest.OfferId == 0)
                                                    {
                                                        GenerateDigitalGiftCardResp.StatusCode = ParadigmGateway.Utility.ParadigmStaticValue.FailedResponseCode;
                                                        GenerateDigitalGiftCardResp.Message = ParadigmGateway.Utility.ParadigmStaticValue.NoSocialOffer;
                                                        GenerateDigitalGiftCardResp.Status = "Failed".ToString();
                                                        ParadigmGateway.Utility.ErrorLogging.GiftCardOfferLog("Social Offer is not available." + objDigitalGiftCardRequest.GeneratedSocialCards.ToString());
                                                        return GenerateDigitalGiftCardResp;
                                                    }
                                                    // Expiry is judged against the current local time.
                                                    DateTime date = DateTime.Now;
                                                    // An offer whose end date has passed, or that is
                                                    // marked inactive, is refused with the expired
                                                    // message. A null end date does not count as passed.
                                                    if ((Offer.EndDate < date) || Offer.IsActive == false)
                                                    {
                                                        GenerateDigitalGiftCardResp.StatusCode = ParadigmGateway.Utility.ParadigmStaticValue.FailedResponseCode;
                                                        GenerateDigitalGiftCardResp.Message = ParadigmGateway.Utility.ParadigmStaticValue.OfferExpired;
                                                        GenerateDigitalGiftCardResp.Status = "Failed".ToString();
                                                        ParadigmGateway.Utility.ErrorLogging.GiftCardOfferLog("Offer has been expired.");
                                                        return GenerateDigitalGiftCardResp;
                                                    }
                                                }
                                                else
                                                {
                                                    // No offer with that code for this merchant ends the
                                                    // request with the no-offer message.
                                                    GenerateDigitalGiftCardResp.StatusCode = ParadigmGateway.Utility.ParadigmStaticValue.FailedResponseCode;
                                                    GenerateDigitalGiftCardResp.Message = ParadigmGateway.Utility.ParadigmStaticValue.NoSocialOffer;
                                                    GenerateDigitalGiftCardResp.Status = "Failed".ToString();
                                                    ParadigmGateway.Utility.ErrorLogging.GiftCardOfferLog("Social Offer is not available." + objDigitalGiftCardRequest.GeneratedSocialCards.ToString());
                                                    return GenerateDigitalGiftCardResp;
                                                }
                                            }
                                            else
                                            {
                                                // Without a code or ID, social offers for the name
                                                // are tried newest first, and the first passing the
                                                // validity procedure is taken.
                                                List<GiftCardOfferAd> ObjGiftCardOfferAd = context.GiftCardOfferAd.Where(y => (y.MerchantName.ToLower().Trim().Replace(" ", "") == decodedStr.ToLower().Trim().Replace(" ", "") && y.MerchantName.ToLower().Trim().Replace(" ", "").Length == decodedStr.ToLower().Trim().Replace(" ", "").Length && y.IsSocialOffer == true)).OrderByDescending(y => y.ID).ToList();
                                                if (ObjGiftCardOfferAd != null && ObjGiftCardOfferAd.Count > 0)
                                                {
                                                    foreach (var offer in ObjGiftCardOfferAd)
                                                    {
                                                        // The procedure's first value, as text, must be "1"
                                                        // for the offer to be used.
                                                        var checkvalid = context.Ups_GiftCardOfferCheckdemo2(Convert.ToInt32(offer.ID)).FirstOrDefault().ToString();
                                                        if (checkvalid.ToString() == "1")
                                                        {
                                                            ParadigmGateway.Utility.ErrorLogging.GiftCardOfferLog("Offer is valid for Offer ID: " + offer.ID.ToString());
                                                            objDigitalGiftCardRequest.OfferId = offer.ID;
                                                            objDigitalGiftCardRequest.Amount = offer.AssignedAmount.ToString();
                                                            objDigitalGiftCardRequest.IsPercentage = offer.IsPercentage;
                                                            objDigitalGiftCardRequest.IsCouponCard = 0;
                                                            objDigitalGiftCardRequest.GeneratedSocialCards = Convert.ToInt32(offer.GenerateCards);

                                                            GenerateDigitalGiftCardResp.StartDate = Convert.ToDateTime(offer.StartDate).ToString();
                                                            GenerateDigitalGiftCardResp.EndDate = Convert.ToDateTime(offer.EndDate).ToString();
                                                            GenerateDigitalGiftCardResp.OrderAmount = Convert.ToDecimal(offer.OrderAmount);
                                                            GenerateDigitalGiftCardResp.IsSocialOffer = true;
                                                            ParadigmGateway.Utility.ErrorLogging.GiftCardOfferLog("OfferId: " + offer.ID.ToString() + " Assigned Amount: " + objDigitalGiftCardRequest.Amount);
                                                            break;
                                                        }
                                                    }
                                                    // Counts cards already issued under the chosen offer
                                                    // with the social flag.
                                                    var GeneratedSocialCards = Convert.ToInt32(context.GiftCard.Where(y => (y.OfferId == objDigitalGiftCardRequest.OfferId && y.IsSocialOffer == true)).Count());
                                                    GenerateDigitalGiftCardResp.GeneratedSocialCards = Convert.ToInt32(GeneratedSocialCards);
                                                    GenerateDigitalGiftCardResp.ToBeGenerateSocialCards = objDigitalGiftCardRequest.GeneratedSocialCards;
                                                    // A non-zero limit that has been reached stops the
                                                    // request. Example: limit 20 with 20 issued fails;
                                                    // limit 0 never fails.
                                                    if (GeneratedSocialCards >= objDigitalGiftCardRequest.GeneratedSocialCards && objDigitalGiftCardRequest.GeneratedSocialCards != 0)
                                                    {
                                                        GenerateDigitalGiftCardResp.StatusCode = ParadigmGateway.Utility.ParadigmStaticValue.FailedResponseCode;
                                                        GenerateDigitalGiftCardResp.Message = ParadigmGateway.Utility.ParadigmStaticValue.SocialOfferLimitExceeded;
                                                        GenerateDigitalGiftCardResp.Status = "Failed".ToString();
                                                        ParadigmGateway.Utility.ErrorLogging.GiftCardOfferLog("Social Offer is not avalible.");
                                                        return GenerateDigitalGiftCardResp;
                                                    }
                                                    // An OfferId of 0 after the loop means no valid
                                                    // social offer was found and none came with the
                                                    // request.
                                                    if (objDigitalGiftCardRequest.OfferId == 0)
                                                    {
                                                        GenerateDigitalGiftCardResp.StatusCode = ParadigmGateway.Utility.ParadigmStaticValue.FailedResponseCode;
                                                        GenerateDigitalGiftCardResp.Message = ParadigmGateway.Utility.ParadigmStaticValue.NoSocialOffer;
                                                        GenerateDigitalGiftCardResp.Status = "Failed".ToString();
                                                        ParadigmGateway.Utility.ErrorLogging.GiftCardOfferLog("Social Offer is not available." + objDigitalGiftCardRequest.GeneratedSocialCards.ToString());
                                                        return GenerateDigitalGiftCardResp;
                                                    }
                                                }
                                                else if (ObjGiftCardOfferAd.Count < 1)
                                                {
                                                    // No social offers for this merchant name at all
                                                    // ends the request with the no-offer message.
                                                    GenerateDigitalGiftCardResp.StatusCode = ParadigmGateway.Utility.ParadigmStaticValue.FailedResponseCode;
                                                    GenerateDigitalGiftCardResp.Message = ParadigmGateway.Utility.ParadigmStaticValue.NoSocialOffer;
                                                    GenerateDigitalGiftCardResp.Status = "Failed".ToString();
                                                    ParadigmGateway.Utility.ErrorLogging.GiftCardOfferLog("Social Offer is not available." + objDigitalGiftCardRequest.GeneratedSocialCards.ToString());
                                                    return GenerateDigitalGiftCardResp;
                                                }
                                            }
                                        }
                                        else if (objDigitalGiftCardRequest.IsCouponCard == 1)
                                        {
                                            // Coupon branch. A positive request Id selects offers
                                            // directly, with no validity procedure; without one,
                                            // the newest valid coupon offer is used.
                                            ParadigmGateway.Utility.ErrorLogging.GiftCardOfferLog("This is a Coupon Card.");
                                            // The Id route ignores start and end dates apart from
                                            // what the query filters.
                                            if (objDigitalGiftCardRequest.Id > 0)
                                            {
                                                List<GiftCardOfferAd> ObjGiftCardOfferAd = context.GiftCardOfferAd.Where(y => (y.MerchantName.ToLower().Trim().Replace(" ", "") == decodedStr.ToLower().Trim().Replace(" ", "") && y.MerchantName.ToLower().Trim().Replace(" ", "").Length == decodedStr.ToLower().Trim().Replace(" ", "").Length && y.IsCouponCard == true && y.ID == objDigitalGiftCardRequest.Id || y.GeneateCode == objDigitalGiftCardRequest.GenerateCode)).OrderByDescending(y => y.ID).ToList();
                                                if (ObjGiftCardOfferAd != null && ObjGiftCardOfferAd.Count > 0)
                                                {
                                                    // Every match is visited without a break, so the
                                                    // values left on the request are those of the last
                                                    // match, the one with the lowest ID.
                                                    foreach (var offer in ObjGiftCardOfferAd)
                                                    {
                                                        ParadigmGateway.Utility.ErrorLogging.GiftCardOfferLog("Offer is valid for Offer ID: " + offer.ID.ToString());
                                                        objDigitalGiftCardRequest.OfferId = offer.ID;
                                                        objDigitalGiftCardRequest.Amount = offer.AssignedAmount.ToString();
                                                        objDigitalGiftCardRequest.IsPercentage = offer.IsPercentage;
                                                        objDigitalGiftCardRequest.GeneratedSocialCards = Convert.ToInt32(offer.GenerateCards);

                                                        GenerateDigitalGiftCardResp.StartDate = Convert.ToDateTime(offer.StartDate).ToString();
                                                        GenerateDigitalGiftCardResp.EndDate = Convert.ToDateTime(offer.EndDate).ToString();
                                                        GenerateDigitalGiftCardResp.OrderAmount = Convert.ToDecimal(offer.OrderAmount);
                                                        // Flags the response as a coupon so the caller knows
                                                        // which branch chose the offer.
                                                        GenerateDigitalGiftCardResp.IsCouponCard = true;
                                                        ParadigmGateway.Utility.ErrorLogging.GiftCardOfferLog("OfferId: " + offer.ID.ToString() + " Assigned Amount: " + objDigitalGiftCardRequest.Amount);
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Without an Id, coupon offers for the name are
                                                // tried newest first against the validity procedure.
                                                List<GiftCardOfferAd> ObjGiftCardOfferAd = context.GiftCardOfferAd.Where(y => (y.MerchantName.ToLower().Trim().Replace(" ", "") == decodedStr.ToLower().Trim().Replace(" ", "") && y.MerchantName.ToLower().Trim().Replace(" ", "").Length == decodedStr.ToLower().Trim().Replace(" ", "").Length && y.IsCouponCard == true)).OrderByDescending(y => y.ID).ToList();
                                                if (ObjGiftCardOfferAd != null && ObjGiftCardOfferAd.Count > 0)
                                                {
                                                    foreach (var offer in ObjGiftCardOfferAd)
                                                    {
                                                        // Only an offer whose procedure result is "1" is
                                                        // used; the loop stops at the first one.
                                                        var checkvalid = context.Ups_GiftCardOfferCheckdemo2(Convert.ToInt32(offer.ID)).FirstOrDefault().ToString();
                                                        if (checkvalid.ToString() == "1")
                                                        {
                                                            ParadigmGateway.Utility.ErrorLogging.GiftCardOfferLog("Offer is valid for Offer ID: " + offer.ID.ToString());
                                                            objDigitalGiftCardRequest.OfferId = offer.ID;
                                                            objDigitalGiftCardRequest.Amount = offer.AssignedAmount.ToString();
                                                            objDigitalGiftCardRequest.IsPercentage = offer.IsPercentage;
                                                            objDigitalGiftCardRequest.GeneratedSocialCards = Convert.ToInt32(offer.GenerateCards);

                                                            GenerateDigitalGiftCardResp.StartDate = Convert.ToDateTime(offer.StartDate).ToString();
                                                            GenerateDigitalGiftCardResp.EndDate = Convert.ToDateTime(offer.EndDate).ToString();
                                                            GenerateDigitalGiftCardResp.OrderAmount = Convert.ToDecimal(offer.OrderAmount);
                                                            GenerateDigitalGiftCardResp.IsCouponCard = true;
                                                            ParadigmGateway.Utility.ErrorLogging.GiftCardOfferLog("OfferId: " + offer.ID.ToString() + " Assigned Amount: " + objDigitalGiftCardRequest.Amount);
                                                            break;
                                                        }
                                                    }
                                                }

                                            }
                                        }
                                        else if (objDigitalGiftCardRequest.IsYextOffer)
                                        {
                                            ParadigmGateway.Utility.ErrorLogging.GiftCardOfferLog("This is a Yext Offer.");
                                            // IsYextOffer offers must also match the request's Id,
                                            // so at most the offers with that ID are candidates.
                                            List<GiftCardOfferAd> ObjGiftCardOfferAd = context.GiftCardOfferAd.Where(y => (y.MerchantName.ToLower().Trim().Replace(" ", "") == decodedStr.ToLower().Trim().Replace(" ", "") && y.MerchantName.ToLower().Trim().Replace(" ", "").Length == decodedStr.ToLower().Trim().Replace(" ", "").Length && y.IsYextOffer == true && y.ID == objDigitalGiftCardRequest.Id)).OrderByDescending(y => y.ID).ToList();
                                            if (ObjGiftCardOfferAd != null && ObjGiftCardOfferAd.Count > 0)
                                            {
                                                // No validity procedure is called here; the values
                                                // of the last offer visited stay on the request.
                                                foreach (var offer in ObjGiftCardOfferAd)
                                                {
                                                    ParadigmGateway.Utility.ErrorLogging.GiftCardOfferLog("Offer is valid for Offer ID: " + offer.ID.ToString());
                                                    objDigitalGiftCardRequest.OfferId = offer.ID;
                                                    objDigitalGiftCardRequest.Amount = offer.AssignedAmount.ToString();
                                                    objDigitalGiftCardRequest.IsPercentage = offer.IsPercentage;
                                                    objDigitalGiftCardRequest.GeneratedSocialCards = Convert.ToInt32(offer.GenerateCards);

                                                    GenerateDigitalGiftCardResp.StartDate = Convert.ToDateTime(offer.StartDate).ToString();
                                                    GenerateDigitalGiftCardResp.EndDate = Convert.ToDateTime(offer.EndDate).ToString();
                                                    GenerateDigitalGiftCardResp.OrderAmount = Convert.ToDecimal(offer.OrderAmount);
                                                    GenerateDigitalGiftCardResp.IsYextOffer = true;
                                                    ParadigmGateway.Utility.ErrorLogging.GiftCardOfferLog("OfferId: " + offer.ID.ToString() + " Assigned Amount: " + objDigitalGiftCardRequest.Amount);
                                                }
                                                // Issued cards are counted under the chosen offer
                                                // with the IsYextOffer flag, separately from social
                                                // cards.
                                                var GeneratedSocialCards = Convert.ToInt32(context.GiftCard.Where(y => (y.OfferId == objDigitalGiftCardRequest.OfferId && y.IsYextOffer == true)).Count());
                                                GenerateDigitalGiftCardResp.GeneratedSocialCards = Convert.ToInt32(GeneratedSocialCards);
                                                GenerateDigitalGiftCardResp.ToBeGenerateSocialCards = objDigitalGiftCardRequest.GeneratedSocialCards;
                                                // A non-zero limit that has been reached stops the
                                                // request; a limit of 0 means no cap.
                                                if (GeneratedSocialCards >= objDigitalGiftCardRequest.GeneratedSocialCards && objDigitalGiftCardRequest.GeneratedSocialCards != 0)
                                                {
                                                    GenerateDigitalGiftCardResp.StatusCode = ParadigmGateway.Utility.ParadigmStaticValue.FailedResponseCode;
                                                    GenerateDigitalGiftCardResp.Message = ParadigmGateway.Utility.ParadigmStaticValue.SocialOfferLimitExceeded;
                                                    GenerateDigitalGiftCardResp.Status = "Failed".ToString();
                                                    ParadigmGateway.Utility.ErrorLogging.GiftCardOfferLog("Social Offer is not avalible.");
                                                    return GenerateDigitalGiftCardResp;
                                                }
                                                if (objDigitalGiftCardRequest.OfferId == 0)
                                                {
                                                    GenerateDigitalGiftCardResp.StatusCode = ParadigmGateway.Utility.ParadigmStaticValue.FailedResponseCode;
                                                    GenerateDigitalGiftCardResp.Message = ParadigmGateway.Utility.ParadigmStaticValue.NoSocialOffer;
                                                    GenerateDigitalGiftCardResp.Status = "Failed".ToString();
                                                    ParadigmGateway.Utility.ErrorLogging.GiftCardOfferLog("Social Offer is not available." + objDigitalGiftCardRequest.GeneratedSocialCards.ToString());
                                                    return GenerateDigitalGiftCardResp;
                                                }
                                            }
                                            else if (ObjGiftCardOfferAd.Count < 1)
                                            {
                                                // No matching IsYextOffer offer ends the request
                                                // with the no-offer message.
                                                GenerateDigitalGiftCardResp.StatusCode = ParadigmGateway.Utility.ParadigmStaticValue.FailedResponseCode;
                                                GenerateDigitalGiftCardResp.Message = ParadigmGateway.Utility.ParadigmStaticValue.NoSocialOffer;
                                                GenerateDigitalGiftCardResp.Status = "Failed".ToString();
                                                ParadigmGateway.Utility.ErrorLogging.GiftCardOfferLog("Social Offer is not available." + objDigitalGiftCardRequest.GeneratedSocialCards.ToString());
                                                return GenerateDigitalGiftCardResp;
                                            }
                                        }
                                        else if (objDigitalGiftCardRequest.IsSmsOffer)
                                        {
                                            // SMS branch: the offer is chosen by merchant name,
                                            // the IsSmsOffer flag and the generated code, and must
                                            // not have expired.
                                            ParadigmGateway.Utility.ErrorLogging.GiftCardOfferLog("This is a SMS Offer.");
                                            
                                            // At most one offer is taken; if several rows share
                                            // the code, the database decides which comes first.
                                            var Offer = context.GiftCardOfferAd.Where(y => (y.MerchantName.ToLower().Trim().Replace(" ", "") == decodedStr.ToLower().Trim().Replace(" ", "") && y.MerchantName.ToLower().Trim().Replace(" ", "").Length == decodedStr.ToLower().Trim().Replace(" ", "").Length && y.IsSmsOffer == true && y.GeneateCode == objDigitalGiftCardRequest.GenerateCode)).FirstOrDefault();

                                            // The chosen offer sets the amount, percentage flag
                                            // and limit. The response carries its images, amount,
                                            // business name and the SMS flag.
                                            if (Offer != null)
                                            {
                                                ParadigmGateway.Utility.ErrorLogging.GiftCardOfferLog("Offer is valid for Offer ID: " + Offer.ID.ToString());
                                                objDigitalGiftCardRequest.OfferId = Offer.ID;
                                                objDigitalGiftCardRequest.Amount = Offer.AssignedAmount.ToString();
                                                objDigitalGiftCardRequest.IsPercentage = Offer.IsPercentage;
                                                objDigitalGiftCardRequest.GeneratedSocialCards = Convert.ToInt32(Offer.GenerateCards);

                                                GenerateDigitalGiftCardResp.StartDate = Convert.ToDateTime(Offer.StartDate).ToString();
                                                GenerateDigitalGiftCardResp.EndDate = Convert.ToDateTime(Offer.EndDate).ToString();
                                                GenerateDigitalGiftCardResp.OrderAmount = Convert.ToDecimal(Offer.OrderAmount);
                                                GenerateDigitalGiftCardResp.IsSmsOffer = true;

                                                GenerateDigitalGiftCardResp.LogoImagePath = Offer.LogoImageUrl;
                                                GenerateDigitalGiftCardResp.BackgroundImagePath = Offer.BgImageUrl;
                                                GenerateDigitalGiftCardResp.AssignedAmount = Convert.ToDecimal(Offer.AssignedAmount);
                                                GenerateDigitalGiftCardResp.BusinessName = Offer.MerchantName;
                                                GenerateDigitalGiftCardResp.IsPercentage = Offer.IsPercentage;
                                                ParadigmGateway.Utility.ErrorLogging.GiftCardOfferLog("OfferId: " + Offer.ID.ToString() + " Assigned Amount: " + objDigitalGiftCardRequest.Amount);
                                                if (objDigitalGiftCardRequest.OfferId == 0)
                                                {
                                                    GenerateDigitalGiftCardResp.StatusCode = ParadigmGateway.Utility.ParadigmStaticValue.FailedResponseCode;
                                                    GenerateDigitalGiftCardResp.Message = ParadigmGateway.Utility.ParadigmStaticValue.NoSocialOffer;
                                                    GenerateDigitalGiftCardResp.Status = "Failed".ToString();
                                                    ParadigmGateway.Utility.ErrorLogging.GiftCardOfferLog("Social Offer is not available." + objDigitalGiftCardRequest.GeneratedSocialCards.ToString());
                                                    return GenerateDigitalGiftCardResp;
                                                }
                                            }
                                            else if (Offer == null || object.Equals(Offer, null))
                                            {
                                                // No SMS offer with that code ends the request with
                                                // the no-offer message.
                                                GenerateDigitalGiftCardResp.StatusCode = ParadigmGateway.Utility.ParadigmStaticValue.FailedResponseCode;
                                                GenerateDigitalGiftCardResp.Message = ParadigmGateway.Utility.ParadigmStaticValue.NoSocialOffer;
                                                GenerateDigitalGiftCardResp.Status = "Failed".ToString();
                                                ParadigmGateway.Utility.ErrorLogging.GiftCardOfferLog("Social Offer is not available." + objDigitalGiftCardRequest.GeneratedSocialCards.ToString());
                                                return GenerateDigitalGiftCardResp;
                                            }

                                            // Expiry is checked only after an offer was found,
                                            // against the current local time.
                                            DateTime date = DateTime.Now;
                                            // An end date in the past, or an inactive offer,
                                            // refuses the request. Both values are logged to help
                                            // trace the refusal.
                                            if ((Offer.EndDate < date) || Offer.IsActive == false)
                                            {
                                                GenerateDigitalGiftCardResp.StatusCode = ParadigmGateway.Utility.ParadigmStaticValue.FailedResponseCode;
                                                GenerateDigitalGiftCardResp.Message = ParadigmGateway.Utility.ParadigmStaticValue.OfferExpired;
                                                GenerateDigitalGiftCardResp.Status = "Failed".ToString();
                                                ParadigmGateway.Utility.ErrorLogging.GiftCardOfferLog("Offer has been expired.");
                                                ParadigmGateway.Utility.ErrorLogging.GiftCardOfferLog("Offer End Date: " + Offer.EndDate + " & Offer IsActive: " + Offer.IsActive);
                                                return GenerateDigitalGiftCardResp;
                                            }

                                        }
                                        else
                                        {
                                            // No flag set: any offer for the merchant name
                                            // qualifies, and the newest one that passes the
                                            // validity procedure is used.
                                            ParadigmGateway.Utility.ErrorLogging.GiftCardOfferLog("This is a GiftCard.");
                                            // As in GenerateDigitalGiftcard, finding no valid
                                            // offer is not an error; the fixed amount is then
                                            // used.
                                            List<GiftCardOfferAd> ObjGiftCardOfferAd = context.GiftCardOfferAd.Where(y => (y.MerchantName.ToLower().Trim().Replace(" ", "") == decodedStr.ToLower().Trim().Replace(" ", "") && y.MerchantName.ToLower().Trim().Replace(" ", "").Length == decodedStr.ToLower().Trim().Replace(" ", "").Length)).OrderByDescending(y => y.ID).ToList();
                                            if (ObjGiftCardOfferAd != null && ObjGiftCardOfferAd.Count > 0)
                                            {
                                                foreach (var offer in ObjGiftCardOfferAd)
                                                {
                                                    var checkvalid = context.Ups_GiftCardOfferCheckdemo2(Convert.ToInt32(offer.ID)).FirstOrDefault().ToString();
                                                    if (checkvalid.ToString() == "1")
                                                    {
                                                        ParadigmGateway.Utility.ErrorLogging.GiftCardOfferLog("Offer is valid for Offer ID: " + offer.ID.ToString());
                                                        objDigitalGiftCardRequest.OfferId = offer.ID;
                                                        objDigitalGiftCardRequest.Amount = offer.AssignedAmount.ToString();
                                                        objDigitalGiftCardRequest.IsPercentage = offer.IsPercentage;
                                                        // Coupon and social flags are cleared so the card is
                                                        // stored as a plain gift card.
                                                        objDigitalGiftCardRequest.IsCouponCard = 0;
                                                        objDigitalGiftCardRequest.IsSocialOffer = false;
                                                        objDigitalGiftCardRequest.GeneratedSocialCards = Convert.ToInt32(offer.GenerateCards);

                                                        GenerateDigitalGiftCardResp.StartDate = Convert.ToDateTime(offer.StartDate).ToString();
                                                        GenerateDigitalGiftCardResp.EndDate = Convert.ToDateTime(offer.EndDate).ToString();
                                                        GenerateDigitalGiftCardResp.OrderAmount = Convert.ToDecimal(offer.OrderAmount);
                                                        ParadigmGateway.Utility.ErrorLogging.GiftCardOfferLog("OfferId: " + offer.ID.ToString() + " Assigned Amount: " + objDigitalGiftCardRequest.Amount);
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // A merchant email with no payment-active row ends the request
                                // with the terminal-not-found message.
                                GenerateDigitalGiftCardResp.StatusCode = ParadigmGateway.Utility.ParadigmStaticValue.FailedResponseCode;
                                GenerateDigitalGiftCardResp.Message = GiftCardResource.TerminalIdNotFound;
                                GenerateDigitalGiftCardResp.Status = "Failed".ToString();
                                GenerateDigitalGiftCardResp.GiftCardQRCode = string.Empty;
                                return GenerateDigitalGiftCardResp;
                            }
                            ///Code End : Get UserId & Merchant Details
                        }
                        else
                        {
                            // No merchant email from the name match or the request ends the
                            // request with the invalid-user message.
                            GenerateDigitalGiftCardResp.StatusCode = ParadigmGateway.Utility.ParadigmStaticValue.FailedResponseCode;
                            GenerateDigitalGiftCardResp.Message = GiftCardResource.InvalidUser;
                            GenerateDigitalGiftCardResp.Status = "Failed".ToString();
                            GenerateDigitalGiftCardResp.GiftCardQRCode = string.Empty;
                            return GenerateDigitalGiftCardResp;
                        }

                    }

                    // Second path: a merchant and terminal pair with no business name. Credit IDs
                    // are matched first, then debit IDs.
                    if (!string.IsNullOrEmpty(objDigitalGiftCardRequest.MerchantId) && !string.IsNullOrEmpty(objDigitalGiftCardRequest.TerminalId) && string.IsNullOrEmpty(objDigitalGiftCardRequest.DBAName))
                    {
                        var objUser = context.User.Where(x => x.CreditMerchantID == objDigitalGiftCardRequest.MerchantId && x.CreditTerminalID == objDigitalGiftCardRequest.TerminalId).FirstOrDefault();

                        if (!object.Equals(objUser, null))
                        {
                            objDigitalGiftCardRequest.UserId = objUser.UserId;
                            objDigitalGiftCardRequest.MerchantEmailID = objUser.EmailId;
                        }

                        else
                        {
                            // Debit fallback. With no match on either pair, UserId and
                            // MerchantEmailID keep the request's values.
                            objUser = context.User.Where(x => x.DebitMerchantID == objDigitalGiftCardRequest.MerchantId && x.DebitTerminalID == objDigitalGiftCardRequest.TerminalId).FirstOrDefault();
                            if (!object.Equals(objUser, null))
                            {
                                objDigitalGiftCardRequest.UserId = objUser.UserId;
                                objDigitalGiftCardRequest.MerchantEmailID = objUser.EmailId;
                            }
                        }

                        if (!object.Equals(objUser, null))
                        {
                            // PFAC users switch to their user merchant ID. ISPFAC is set either
                            // way and steers the name procedure and the card read-back.
                            if (objUser.IsPFACId)
                            {
                                objDigitalGiftCardRequest.MerchantId = objUser.UserMerchantID;
                                objDigitalGiftCardRequest.ISPFAC = true;
                            }
                            else
                            {
                                objDigitalGiftCardRequest.MerchantId = objDigitalGiftCardRequest.MerchantId;
                                objDigitalGiftCardRequest.ISPFAC = false;
                            }
                        }

                        // The QR prefix comes from the resolved user's business record; without
                        // one, the QR text is the bare card number.
                        var objBusinessDetail1 = context.MerchantBasicInformations.Where(x => x.UserID == objDigitalGiftCardRequest.UserId).FirstOrDefault();
                        if (!object.Equals(objBusinessDetail1, null))
                        {
                            var objBusinessDetail = context.BusinessDetails.Where(x => x.MerchantId == objBusinessDetail1.ID).FirstOrDefault();
                            if (objBusinessDetail != null)
                            {
                                merchantName = objBusinessDetail.BusinessName;
                            }
                        }
                    }
                    else
                    {
                        // Third path: starts from the request's UserId. It is skipped whenever a
                        // business name was given, because the first path has already resolved
                        // everything.
                        if (string.IsNullOrEmpty(objDigitalGiftCardRequest.DBAName))
                        {
                            var merEmail = context.User.Where(x => x.UserId == objDigitalGiftCardRequest.UserId).Select(x => x.EmailId).FirstOrDefault();
                            if (!string.IsNullOrEmpty(merEmail))
                            {
                                // The same payment-active lookup as the business-name path, keyed
                                // by the user's email.
                                var objBankTeachMerchantDetail = context.USP_GetMechantTransactionUserDetails(merEmail).Where(x => x.IspaymentActive > 0).FirstOrDefault();
                                if (objBankTeachMerchantDetail != null)
                                {
                                    objDigitalGiftCardRequest.UserId = objBankTeachMerchantDetail.UserId;
                                    objDigitalGiftCardRequest.MerchantId = objBankTeachMerchantDetail.CreditMerchantID;
                                    objDigitalGiftCardRequest.TerminalId = objBankTeachMerchantDetail.CreditTerminalID;
                                    objDigitalGiftCardRequest.MerchantEmailID = merEmail;
                                    // The parent login for the email decides ISPFAC; the merchant
                                    // ID becomes the user merchant ID in both branches.
                                    var objUser = context.User.Where(x => x.EmailId == merEmail && x.IsParentLogin == true).FirstOrDefault();
                                    if (objUser != null)
                                    {
                                        if (objUser.IsPFACId)
                                        {
                                            objDigitalGiftCardRequest.ISPFAC = true;
                                            objDigitalGiftCardRequest.MerchantId = objUser.UserMerchantID;
                                        }
                                        else
                                        {
                                            objDigitalGiftCardRequest.ISPFAC = false;
                                            objDigitalGiftCardRequest.MerchantId = objUser.UserMerchantID;
                                        }

                                        var objBusinessDetail1 = context.MerchantBasicInformations.Where(x => x.UserID == objDigitalGiftCardRequest.UserId).FirstOrDefault();
                                        if (!object.Equals(objBusinessDetail1, null))
                                        {
                                            var objBusinessDetail = context.BusinessDetails.Where(x => x.MerchantId == objBusinessDetail1.ID).FirstOrDefault();
                                            if (objBusinessDetail != null)
                                            {
                                                merchantName = objBusinessDetail.BusinessName;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // A known email without a payment-active row ends the request
                                    // with the terminal-not-found message.
                                    GenerateDigitalGiftCardResp.StatusCode = ParadigmGateway.Utility.ParadigmStaticValue.FailedResponseCode;
                                    GenerateDigitalGiftCardResp.Message = GiftCardResource.TerminalIdNotFound;
                                    GenerateDigitalGiftCardResp.Status = "Failed".ToString();
                                    GenerateDigitalGiftCardResp.GiftCardQRCode = string.Empty;
                                    return GenerateDigitalGiftCardResp;
                                }
                            }
                        }
                    }

                }

                // The lookup includes the terminal when both IDs are known and otherwise uses
                // merchant ID and type only.
                AccountDetails = new string[2];
                // Get/Create Account Id for MerchantId
                if (!string.IsNullOrEmpty(objDigitalGiftCardRequest.MerchantId) && !string.IsNullOrEmpty(objDigitalGiftCardRequest.TerminalId))
                {
                    AccountDetails = GetAccountNumberAssociatedMerchantIdAndTerminalID(objDigitalGiftCardRequest.MerchantId, objDigitalGiftCardRequest.TerminalId, objDigitalGiftCardRequest.MerchantType);
                }
                else
                {
                    AccountDetails = GetAccountNumberAssociatedMerchantId(objDigitalGiftCardRequest.MerchantId, objDigitalGiftCardRequest.MerchantType);
                }
                // A null ID slot converts to 0, and a null number leaves accountNumber null, which
                // leads to account creation.
                try
                {
                    accountNumber = AccountDetails[0];
                    giftCardAccId = Convert.ToInt32(AccountDetails[1]);
                }
                catch
                {

                }
                //is no account number found then get random account & create one for merchantId
                if (string.IsNullOrEmpty(accountNumber))
                {
                    using (GiftCardDataContextEntities context = new GiftCardDataContextEntities())
                    {
                        // A unique 14-digit number is drawn and linked to this merchant type,
                        // merchant and terminal by the creation procedure.
                        string acNum = GetRandomAccountNumber();
                        var errParam = new System.Data.Entity.Core.Objects.ObjectParameter("Error", "Varchar(max)");
                        var giftCardAccountdetails = context.USP_CreateGiftCardAccount(acNum, objDigitalGiftCardRequest.MerchantType, objDigitalGiftCardRequest.MerchantId, objDigitalGiftCardRequest.TerminalId, errParam).FirstOrDefault();
                        // No row from the procedure ends the request with the account-not-found
                        // message.
                        if (giftCardAccountdetails != null)
                        {
                            accountNumber = giftCardAccountdetails.AccountNumber;
                            giftCardAccId = giftCardAccountdetails.AccountId;
                        }
                        else
                        {
                            GenerateDigitalGiftCardResp.StatusCode = ParadigmGateway.Utility.ParadigmStaticValue.FailedResponseCode;
                            GenerateDigitalGiftCardResp.Message = GiftCardResource.AccountNotFound;
                            GenerateDigitalGiftCardResp.Status = "Failed".ToString();
                            GenerateDigitalGiftCardResp.GiftCardQRCode = string.Empty;
                            return GenerateDigitalGiftCardResp;
                        }
                    }
                }

                ParadigmGateway.Utility.ErrorLogging.LogInfo("AccountNumber: " + accountNumber + ",accountId : " + giftCardAccId.ToString());

                // Only the first element of the returned list, the card number, is used.
                result = ParadigmGateway.Utility.GenericHandler.GenerateGifCardNumber();
                ParadigmGateway.Utility.ErrorLogging.LogTrace("GiftcardNumber object:" + new JavaScriptSerializer().Serialize(result));
                generatedGiftcardNumber = result[0];
                ParadigmGateway.Utility.ErrorLogging.LogTrace("Generated GiftCard Number:" + generatedGiftcardNumber);
                // Supplies the address for geocoding, the business name for track-2 data and the
                // merchant ID sent in field S04.
                objDetails = GetMerchant(objDigitalGiftCardRequest.UserId.ToString(), objDigitalGiftCardRequest.MerchantType, objDigitalGiftCardRequest.MerchantId);
                if (!object.Equals(objDetails, null))
                {
                    // A blank address is replaced with a fixed placeholder so the geocoding call
                    // still has input.
                    if (string.IsNullOrWhiteSpace(objDetails.Address))
                    {
                        objDetails.Address = "1 Example Street, 0000 AA Exampletown, The Netherlands";
                    }

                    var updatedAddress = HttpUtility.UrlEncode(objDetails.Address);
                    using (var client = new WebClient())
                    {
                        // The API key comes from configuration, and a missing key makes ToString
                        // throw.
                        strGoogleApi = ConfigurationManager.AppSettings["GiftCardGoogleApiKey"].ToString();
                        uri = new Uri("https://maps.googleapis.com/maps/api/geocode/json?address=" + updatedAddress + "&key=" + strGoogleApi);
                        // Process-wide protocol setting on ServicePointManager, shared with every
                        // later connection in the process.
                        System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls11 | System.Net.SecurityProtocolType.Tls12;
                        string response = client.UploadString(uri, "Get");

                        var result1 = Newtonsoft.Json.JsonConvert.DeserializeObject<LatLongResponse>(response);
                        if (result1 != null)
                        {
                            // An empty result list or ZERO_RESULTS selects fixed fallback
                            // coordinates; otherwise the first result's location replaces the
                            // merchant's stored coordinates.
                            if (result1.results.Count != 0 && result1.status != "ZERO_RESULTS")
                            {
                                objDigitalGiftCardRequest.Latitude = Convert.ToString(result1.results[0]?.geometry?.location.lat);
                                objDigitalGiftCardRequest.Longitude = Convert.ToString(result1.results[0]?.geometry?.location.lng);
                            }
                            else
                            {
                                objDigitalGiftCardRequest.Latitude = "33.057030";
                                objDigitalGiftCardRequest.Longitude = "-96.739320";
                            }
                        }
                    }

                    int CARD_PIN = 0;
                    ParadigmGateway.Utility.ErrorLogging.LogTrace("Gift card user details:" + new JavaScriptSerializer().Serialize(objDetails));
                    // True for every merchant type except tap, compared case-insensitively.
                    isUSerMllogin = !objDigitalGiftCardRequest.MerchantType.ToLower().Equals("tap");


                    int IsRestaurant = objDigitalGiftCardRequest.MerchantType.ToLower().Equals("restaurant") ? 1 : 0;

                    // The name from this procedure is only logged; the QR text uses merchantName.
                    string merchantNameFromCard = getMerchantNameFromCard(objDigitalGiftCardRequest.MerchantId, isUSerMllogin, objDigitalGiftCardRequest.MerchantType, IsRestaurant, objDigitalGiftCardRequest.ISPFAC);

                    ParadigmGateway.Utility.ErrorLogging.LogTrace("merchantName :" + merchantNameFromCard);
                    using (GiftCardDataContextEntities context = new GiftCardDataContextEntities())
                    {
                        if (!string.IsNullOrEmpty(accountNumber))
                        {
                            objGcard.UserID = objDigitalGiftCardRequest.UserId;
                            objGcard.CreatedBy = objDigitalGiftCardRequest.UserId;
                            objGcard.GiftCardNumber = generatedGiftcardNumber;
                            // Spaces are removed from the card number, and the PIN comes back by
                            // reference as the five-digit part of the track-2 digits.
                            string track2Data = GenerateGiftCardTrack2Data(objGcard.GiftCardNumber.Replace(" ", string.Empty), objDetails.BusinessName, ref CARD_PIN);
                            objGcard.GiftCardPin = CARD_PIN;
                            objGcard.GiftCardTrack2 = track2Data.ToString();
                            objGcard.AssignedAmount = 0.00M;
                            objGcard.OfferId = objDigitalGiftCardRequest.OfferId;

                            ///Code Start : Save giftcard in database
                            objGcard.IsSocialOffer = objDigitalGiftCardRequest.IsSocialOffer;
                            objGcard.IsCouponCard = Convert.ToBoolean(objDigitalGiftCardRequest.IsCouponCard);
                            objGcard.IsYextOffer = objDigitalGiftCardRequest.IsYextOffer;
                            // Unlike GenerateDigitalGiftcard, this method also stores the
                            // IsSmsOffer flag on the card.
                            objGcard.IsSmsOffer = objDigitalGiftCardRequest.IsSmsOffer;
                            // The card is saved before the sale request, so the row remains even
                            // if the gateway declines.
                            saveGiftCard(objGcard, giftCardAccId);                

                            ///Code End : Save giftcard in database

                            ParadigmGateway.Utility.ErrorLogging.LogTrace("accountId :" + giftCardAccId.ToString());
                            ParadigmGateway.Utility.ErrorLogging.LogTrace("generated GiftCard Number: " + generatedGiftcardNumber);
                            ParadigmGateway.Utility.ErrorLogging.LogTrace("Merchant Type :" + objDigitalGiftCardRequest.MerchantType);
                            // Reads the card back; its QRCode is the business name without spaces
                            // followed by the card number.
                            objGcardDetails = GetGiftCard(giftCardAccId, generatedGiftcardNumber, objDigitalGiftCardRequest.MerchantType, objDigitalGiftCardRequest.ISPFAC, merchantName);

                            ParadigmGateway.Utility.ErrorLogging.LogTrace("objGcardDetails.QRCode" + objGcardDetails.QRCode);
                            // The QR text goes into field S03 as UTF-8 bytes encoded in base64.
                            string base64QRCode = Base64Encode(objGcardDetails.QRCode);
                            ParadigmGateway.Utility.ErrorLogging.LogTrace("Obj Gift Card details: " + SerializeGiftCardForLog(objGcardDetails));
                            var requestParser = new ParseXmlNAction();
                            // Sale By Gift Card
                            var requestText = new StringBuilder();
                            // Fields S00 to S11 are always present in this order; S12 is appended
                            // only with a terminal ID.
                            requestText.Append("S00=700&");//Sale process
                            requestText.Append("S01=" + objDigitalGiftCardRequest.UserId.ToString() + "&");
                            requestText.Append("S02=" + objDigitalGiftCardRequest.Amount + "&");
                            requestText.Append("S03=" + base64QRCode + "&");
                            requestText.Append("S04=" + objDetails.MerchantId + "&");
                            requestText.Append("S05=&");
                            requestText.Append("S06=" + objDigitalGiftCardRequest.TransactionType.ToString() + "&"); // 3
                            requestText.Append("S07=" + objDigitalGiftCardRequest.MerchantType + "&"); //Belviria, TAP
                            requestText.Append("S08=");//Employee Password is optional 
                            if (!string.IsNullOrEmpty(objDigitalGiftCardRequest.OrderId))
                            {
                                requestText.Append("&S09=" + objDigitalGiftCardRequest.OrderId + "&"); // Order id optional
                            }
                            else
                            {
                                requestText.Append("&S09=" + "&"); // Order id optional
                            }
                            requestText.Append("S10=" + objDigitalGiftCardRequest.DeviceType + "&");//"TAP+iPAD" Optional(For devicetype used: TAP+iPhone,TAP+iPad,TAP+Android,TAP+KioskT700,TAP+KioskT1000,TAP+Web,TAP+Win) 
                            requestText.Append("S11=" + objDigitalGiftCardRequest.EmployeeId.ToString());
                            if (!string.IsNullOrEmpty(objDigitalGiftCardRequest.TerminalId))
                            {
                                requestText.Append("&S12=" + objDigitalGiftCardRequest.TerminalId);
                            }

                            ParadigmGateway.Utility.ErrorLogging.LogTrace("Request Gift Card :" + requestText.ToString());

                            // The sale reply is parsed as ampersand-joined key=value pairs: status
                            // first, message second.
                            swipeResult = Convert.ToString(requestParser.ParseNSendRequest(requestText.ToString()));
                            ParadigmGateway.Utility.ErrorLogging.GiftCardOfferLog("GiftCard Response: " + swipeResult);
                            ParadigmGateway.Utility.ErrorLogging.LogInfo("Gift card response :" + swipeResult);
                            var responseText = swipeResult;
                            var splittedResponse = responseText.Split('&');
                            var statusCode = splittedResponse[0].Split('=');
                            // Only the gateway's success code counts as success; any other status
                            // returns the gateway's message as a failure.
                            if (statusCode[1].Equals(ParadigmGateway.Utility.ParadigmStaticValue.ResponseCode))
                            {
                                GenerateDigitalGiftCardResp.Message = splittedResponse[1].Split('=')[1];
                                GenerateDigitalGiftCardResp.GiftCardQRCode = objGcardDetails.QRCode;
                                GenerateDigitalGiftCardResp.GiftCardNumber = objGcardDetails.GiftCardNumber;
                                var objmobileDGC = new MobileDigitalGiftCardDetails();
                                objmobileDGC.QRCode = objGcardDetails.QRCode;
                                objmobileDGC.PhoneNumber = objDigitalGiftCardRequest.MobileNumber;
                                objmobileDGC.MerchantId = objDigitalGiftCardRequest.MerchantId;
                                objmobileDGC.Latitude = objDigitalGiftCardRequest.Latitude;
                                objmobileDGC.Longitude = objDigitalGiftCardRequest.Longitude;
                                objmobileDGC.GiftCardNumber = objGcardDetails.GiftCardNumber;
                                objmobileDGC.PinNumber = objGcardDetails.GiftCardPin;
                                // Three six-digit strings make 18 digits, and the 12 characters
                                // from position 4 form the request ID.
                                objmobileDGC.RequestId = (Get6Digits() + Get6Digits() + Get6Digits()).ToString().Substring(4, 12);
                                objmobileDGC.EmailId = objDigitalGiftCardRequest.EmailId;
                                objmobileDGC.CreatedBy = Convert.ToString(objDigitalGiftCardRequest.UserId);
                                objmobileDGC.CreatedDate = DateTime.UtcNow;
                                objmobileDGC.UserId = objDigitalGiftCardRequest.UserId;
                                objmobileDGC.IndustryTypes = objDigitalGiftCardRequest.MerchantType;
                                objmobileDGC.AppleNotificationMsg = "Apple Gift Card Notification";
                                if (!string.IsNullOrEmpty(objDigitalGiftCardRequest.AppleNotificationMsg))
                                {
                                    objmobileDGC.AppleNotificationMsg = objDigitalGiftCardRequest.AppleNotificationMsg;
                                }
                                objmobileDGC.WOMHeader = "Important Notice";
                                objmobileDGC.WOMMessage = "Test";
                                if (!string.IsNullOrEmpty(objDigitalGiftCardRequest.LogoPicture))
                                {
                                    ParadigmGateway.Utility.ErrorLogging.LogInfo("Upload gift card logo image");
                                    objmobileDGC.GiftCardBackgroundImage = UploadMerchantLogoImage(objDigitalGiftCardRequest.LogoPicture, objDigitalGiftCardRequest.UserId);
                                    ParadigmGateway.Utility.ErrorLogging.LogInfo("Uploaded gift card logo image");
                                }
                         
                                // RequestId is copied back onto the request so SendEmailandMessage
                                // finds this record in the view.
                                objDigitalGiftCardRequest.RequestId = objmobileDGC.RequestId;   //Whatsapp Message
                                objDigitalGiftCardRequest.TerminalId = objmobileDGC.TerminalId; //Whatsapp Message
                                context.MobileDigitalGiftCardDetails.Add(objmobileDGC);
                                // Must be saved before SendEmailandMessage reads the view by
                                // RequestId.
                                context.SaveChanges();


                                // The request ID is base64-encoded and appended straight to the
                                // configured base URL.
                                string encryptRequestId = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(objmobileDGC.RequestId));
                                string giftCardURL = Convert.ToString(ConfigurationManager.AppSettings["GiftCardURL"]);
                                string giftcardURLwithRequestId = giftCardURL + encryptRequestId;
                                GenerateDigitalGiftCardResp.GiftCardRequestId = encryptRequestId;
                                GenerateDigitalGiftCardResp.Language = objDigitalGiftCardRequest.Language;
                                GenerateDigitalGiftCardResp.StatusCode = ParadigmGateway.Utility.ParadigmStaticValue.ResponseCode;
                                // Success is recorded before notifications go out; notification
                                // errors do not change it.
                                GenerateDigitalGiftCardResp.Status = "Success";
                                ///Code Start : Send Email & Sms
                                if (!string.IsNullOrEmpty(objDigitalGiftCardRequest.EmailId) || !string.IsNullOrEmpty(objDigitalGiftCardRequest.MobileNumber))
                                {
                                    // Reached only when an email or a mobile number is present.
                                    EmailRequest objEmailRequest = new EmailRequest();
                                    // Merchant settings are looked up by the resolved merchant
                                    // email; with no match only subject and recipient get filled.
                                    var merchantBasicInformation = context.MerchantBasicInformations.Where(x => x.EmailAddress == objDigitalGiftCardRequest.MerchantEmailID).FirstOrDefault();
                                    if (merchantBasicInformation != null)
                                    {
                                        // The US-based flag picks one of two fixed app names,
                                        // which select the sender account and the fallback
                                        // signature.
                                        if (merchantBasicInformation.IsUSBased)
                                        {
                                            objDigitalGiftCardRequest.AppName = "QuadeLio";
                                        }
                                        else
                                        {
                                            objDigitalGiftCardRequest.AppName = "BelviriaGo";
                                        }
                                        var objBusinessDetails1 = context.BusinessDetails.Where(x => x.MerchantId == merchantBasicInformation.ID).FirstOrDefault();
                                        if (objBusinessDetails1 != null)
                                        {
                                            DBAname = objBusinessDetails1.BusinessName;
                                        }
                                        else
                                        {
                                            DBAname = objDigitalGiftCardRequest.AppName;
                                        }
                                        // Sender host, port, SSL and account come from
                                        // configuration and database app settings for the chosen
                                        // app name.
                                        objEmailRequest = SetEmailConfiguration(objDigitalGiftCardRequest.AppName, context);
                                        // "en" in any case selects the English body, another
                                        // language the Spanish one, and an empty language English.
                                        if (!string.IsNullOrEmpty(merchantBasicInformation.Language))
                                        {
                                            if (merchantBasicInformation.Language.ToLower() == "en")
                                            {
                                                objEmailRequest.Body = "<html><head></head><body>Hi,<br/><br/> You have received a digital gift card from  " + DBAname + ".<br/><br/>Click here to view & add to your mobile wallet. <a href=" + giftcardURLwithRequestId + ">" + giftcardURLwithRequestId + "</a> <br/><br/><br/><br/> Regards <br/><br/> " + DBAname + " <body/></html>";
                                            }
                                            else
                                            {
                                                objEmailRequest.Body = "<html><head></head><body>Hola,<br/><br/> Ha recibido una tarjeta de regalo digital de " + DBAname + ".<br/><br/>Haga clic aquí para ver y agregar a su billetera móvil. <a href=" + giftcardURLwithRequestId + ">" + giftcardURLwithRequestId + "</a> <br/><br/><br/><br/> Regards <br/><br/> " + DBAname + " <body/></html>";
                                            }
                                        }
                                        else
                                        {
                                            objEmailRequest.Body = "<html><head></head><body>Hi,<br/><br/> You have received a digital gift card from  " + DBAname + ".<br/><br/>Click here to view & add to your mobile wallet. <a href=" + giftcardURLwithRequestId + ">" + giftcardURLwithRequestId + "</a> <br/><br/><br/><br/> Regards <br/><br/> " + DBAname + " <body/></html>";
                                        }
                                    }
                                    objEmailRequest.Subject = ParadigmGateway.Utility.ParadigmStaticValue.DigitalGiftCard;
                                    objEmailRequest.ToEmailId = objDigitalGiftCardRequest.EmailId;
                                    ParadigmGateway.Utility.ErrorLogging.LogInfo("Digital Gift Card Request :" + new JavaScriptSerializer().Serialize(objDigitalGiftCardRequest));

                                    ParadigmGateway.Utility.ErrorLogging.LogInfo("giftcardURLwithRequestId :" + giftcardURLwithRequestId);
                                    ParadigmGateway.Utility.ErrorLogging.LogInfo("objEmailRequest :" + SerializeEmailRequestForLog(objEmailRequest));
                                    ParadigmGateway.Utility.ErrorLogging.LogInfo("objDigitalGiftCardRequest.AppName :" + objDigitalGiftCardRequest.AppName);
                                    ///Code Start : Send Email
                                    SendEmailandMessage(objDigitalGiftCardRequest, giftcardURLwithRequestId, objEmailRequest, objDigitalGiftCardRequest.AppName, objDigitalGiftCardRequest.CountryCodeKeyValue);
                                    ///Code End : Send Email            

                                    ParadigmGateway.Utility.ErrorLogging.LogInfo("GenerateDigitalGiftCard Response:" + GenerateDigitalGiftCardResp);
                                }
                                /// Code End : Send Email & Sms
                            }
                            else
                            {
                                // Gateway declined: its message is returned and the QR code
                                // cleared; the saved card row stays.
                                GenerateDigitalGiftCardResp.StatusCode = ParadigmGateway.Utility.ParadigmStaticValue.FailedResponseCode;
                                GenerateDigitalGiftCardResp.Message = splittedResponse[1].Split('=')[1];
                                GenerateDigitalGiftCardResp.Status = "Failed".ToString();
                                GenerateDigitalGiftCardResp.GiftCardQRCode = string.Empty;
                            }
                        }
                        else
                        {
                            // Reached when accountNumber is empty after lookup and creation.
                            GenerateDigitalGiftCardResp.StatusCode = ParadigmGateway.Utility.ParadigmStaticValue.FailedResponseCode;
                            GenerateDigitalGiftCardResp.Message = GiftCardResource.AccountNotFound;
                            GenerateDigitalGiftCardResp.Status = "Failed".ToString();
                            GenerateDigitalGiftCardResp.GiftCardQRCode = string.Empty;
                        }
                    }
                }
                else
                {
                    GenerateDigitalGiftCardResp.StatusCode = ParadigmGateway.Utility.ParadigmStaticValue.FailedResponseCode;
                    GenerateDigitalGiftCardResp.Message = GiftCardResource.InvalidUser;
                    GenerateDigitalGiftCardResp.Status = "Failed".ToString();
                    GenerateDigitalGiftCardResp.GiftCardQRCode = string.Empty;
                }
            }
            catch (Exception ex)
            {
                // Exceptions from any step are logged to both logs, and the partly filled response
                // is returned.
                ParadigmGateway.Utility.ErrorLogging.LogError(ex);
                ParadigmGateway.Utility.ErrorLogging.GiftCardOfferLog("GenerateDigitalGiftcard Error Message: " + ex);
            }
            return GenerateDigitalGiftCardResp;
        }

        /// <summary>
        /// Counts a view or a save on the offer whose generated code equals OfferId. Returns true
        /// when the database reports at least one changed row.
        /// </summary>
        public bool UpdateRecordInGiftCardOfferAd(string OfferId, string SavedStatus)
        {
            ParadigmGateway.Utility.ErrorLogging.GiftCardOfferLog("Enter in  UpdateRecordInGiftCardOfferAd");
            bool isDone = false;
            try
            {
                using (GiftCardDataContextEntities context = new GiftCardDataContextEntities())
                {
                    if (!string.IsNullOrEmpty(OfferId))
                    {
                        // The OfferId argument is matched against the offer's generated code
                        // column, not its numeric ID.
                        var ObjGiftCardOfferAd = context.GiftCardOfferAd.Where(x => x.GeneateCode == OfferId).FirstOrDefault();
                        if (ObjGiftCardOfferAd != null && SavedStatus == "false")
                        {
                            // SavedStatus "false" adds a view click, with a null count starting at
                            // 1. Example: 4 becomes 5.
                            ObjGiftCardOfferAd.Totalviewclick = ObjGiftCardOfferAd.Totalviewclick != null ? (ObjGiftCardOfferAd.Totalviewclick + 1) : 1;
                        }
                        else if (ObjGiftCardOfferAd != null && SavedStatus == "true")
                        {
                            // SavedStatus "true" adds a save in the same way. The comparison is
                            // exact, so "True" matches neither branch.
                            ObjGiftCardOfferAd.Totalsaves = ObjGiftCardOfferAd.Totalsaves != null ? (ObjGiftCardOfferAd.Totalsaves + 1) : 1;
                        }
                        // An unknown offer or any other status value changes nothing, so
                        // SaveChanges reports 0 rows and the method returns false.
                        int result = context.SaveChanges();
                        if (result > 0)
                        {
                            isDone = true;
                        }
                    }
                    ParadigmGateway.Utility.ErrorLogging.GiftCardOfferLog("UpdateRecordInGiftCardOfferAd:" + isDone.ToString());
                }
            }
            catch (Exception ex)
            {
                // Errors are logged to both logs and false is returned.
                ParadigmGateway.Utility.ErrorLogging.LogError(ex);
                ParadigmGateway.Utility.ErrorLogging.GiftCardOfferLog("UpdateRecordInGiftCardOfferAd Error Message: " + ex);
            }
            return isDone;
        }
    }
}
