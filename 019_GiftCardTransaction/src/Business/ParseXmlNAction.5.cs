/*
 * Implements the gift card operations of ParseXmlNAction: it maps a card's stored transaction type
 * to a numeric code, swaps a mobile sub-user for its parent merchant on a request, builds
 * delimited error strings, loads value onto a card, and answers balance enquiries with offer
 * discounts. The load and enquiry paths work the same way. Each opens a
 * GiftCardDataContextEntities, finds the card by number and checks that the merchant may use it,
 * first through the GiftCardMerchants account mapping and then through DLTransaction. Each returns
 * an object from CreateSuccessResponseGiftCard or CreateErrorResponseGiftCard, and any exception
 * becomes a NotAssociatedMerchant error that is written to the log.
 */
using ParadigmGateway.Utility;
using GiftCardTransaction.Business;
using GiftCardTransaction.DAL;
using GiftCardTransaction.Entities;
using GiftCardTransaction.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Text;
using System.Runtime.Serialization.Json;
using Newtonsoft.Json;
using log4net;
using System.Security.Cryptography;
using ParadigmGateway;

namespace GiftCardTransaction.Business
{
    public partial class ParseXmlNAction
    {
         
        #region Get Transaction type API
        /// <summary>
        /// For Mobile Application get transaction type
        /// </summary>
        /// <param name="giftCardNumber"></param>
        /// <returns></returns>
        public string GetGiftCardType(string giftCardNumber)
        {
            // The empty string is returned when the card number is null or empty, when no
            // transaction row exists, or when the stored type is null or empty; a type other than
            // the three below is returned as it is stored.
            string transactionType = string.Empty;
            if (!string.IsNullOrEmpty(giftCardNumber))
            {
                using (var dbcontext = new GiftCardDataContextEntities())
                {
                    // Takes the GiftCardTransactionType of the first matching transaction row;
                    // there is no ordering, so for a card with several rows, which one is read
                    // depends on the order the database returns them in.
                    transactionType = dbcontext.GiftCardTransactionInfo.Where(x => x.CardNumber == giftCardNumber).Select(x => x.GiftCardTransactionType).FirstOrDefault();
                    if (!string.IsNullOrEmpty(transactionType))
                    {
                        // Both sides are lowercased, so the match ignores case: a stored "CREDIT"
                        // or "credit" becomes "1", Refund becomes "2" and Promotion becomes "3".
                        if (transactionType.ToLower().Equals(TransactionType.Credit.ToString().ToLower()))
                        {
                            transactionType = Convert.ToString(1);
                        }
                        else if (transactionType.ToLower().Equals(TransactionType.Refund.ToString().ToLower()))
                        {
                            transactionType = Convert.ToString(2);
                        }
                        else if (transactionType.ToLower().Equals(TransactionType.Promotion.ToString().ToLower()))
                        {
                            transactionType = Convert.ToString(3);
                        }
                    }
                }
            }
            return transactionType;
        }
        #endregion

        #region Get Merchant Detail From Admin
        /// <summary>
        /// Changes the request in place and returns nothing, so callers must read UserID and MID
        /// from the request after the call; if the user is not a mobile sub-user, or has no parent
        /// User row, the request is left unchanged.
        /// </summary>
        public void GetMerchantDetailFromAdmin(TransactionRequest transactionRequest)
        {
            using (var dbcontext = new GiftCardDataContextEntities())
            {
                // The incoming UserID is treated as a sub-user ID; a match yields the
                // Parent_UserId to look up next.
                var subuserdetail = dbcontext.MobileUserDetails.Where(x => x.SubUserId == transactionRequest.UserID).FirstOrDefault();
                if (subuserdetail != null)
                {
                    var user = dbcontext.User.Where(x => x.UserId == subuserdetail.Parent_UserId).FirstOrDefault();
                    if (user != null)
                    {
                        // From here on UserID names the parent, so a second call on the same
                        // request would look the parent up as a sub-user.
                        transactionRequest.UserID = user.UserId;
                        transactionRequest.MID = user.CreditMerchantID;
                    }
                }
            }
        }
        #endregion

        #region All method For Response
        #region "Error formatting for response"
        /// <summary>
        /// Format error message for response
        /// </summary>
        /// <param name="_ResponseCode"></param>
        /// <param name="_ErrorMsg"></param>
        /// <returns></returns>
        public string ErrorFormatResponse(string _ResponseCode, string _ErrorMsg)
        {
            // The current method name is the key for both the start trace and the end trace.
            string funcCode = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder requestText = new StringBuilder();
            requestText.Append(System.Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(funcCode, requestText.ToString());
            StringBuilder errorResponseData = new StringBuilder();
            try
            {
                // The response is a run of tag and value pairs joined by splitand; only
                // ResponseTag0 (the code) and ResponseTag1 (the message) carry values, while tags
                // 2 to 13 and 16 are written with empty values so the field layout matches a full
                // response.
                errorResponseData.Append(ParadigmStaticValue.ResponseTag0);
                errorResponseData.Append(_ResponseCode);
                errorResponseData.Append(ParadigmStaticValue.splitand.ToString());
                errorResponseData.Append(ParadigmStaticValue.ResponseTag1);
                errorResponseData.Append(_ErrorMsg);
                errorResponseData.Append(ParadigmStaticValue.splitand.ToString());
                errorResponseData.Append(ParadigmStaticValue.ResponseTag2);
                errorResponseData.Append(string.Empty);
                errorResponseData.Append(ParadigmStaticValue.splitand.ToString());
                errorResponseData.Append(ParadigmStaticValue.ResponseTag3);
                errorResponseData.Append(string.Empty);
                errorResponseData.Append(ParadigmStaticValue.splitand.ToString());
                errorResponseData.Append(ParadigmStaticValue.ResponseTag4);
                errorResponseData.Append(string.Empty);
                errorResponseData.Append(ParadigmStaticValue.splitand.ToString());
                errorResponseData.Append(ParadigmStaticValue.ResponseTag5);
                errorResponseData.Append(string.Empty);
                errorResponseData.Append(ParadigmStaticValue.splitand.ToString());
                errorResponseData.Append(ParadigmStaticValue.ResponseTag6);
                errorResponseData.Append(string.Empty);
                errorResponseData.Append(ParadigmStaticValue.splitand.ToString());
                errorResponseData.Append(ParadigmStaticValue.ResponseTag7);
                errorResponseData.Append(string.Empty);
                errorResponseData.Append(ParadigmStaticValue.splitand.ToString());
                errorResponseData.Append(ParadigmStaticValue.ResponseTag8);
                errorResponseData.Append(string.Empty);
                errorResponseData.Append(ParadigmStaticValue.splitand.ToString());
                errorResponseData.Append(ParadigmStaticValue.ResponseTag9);
                errorResponseData.Append(string.Empty);
                errorResponseData.Append(ParadigmStaticValue.splitand.ToString());
                errorResponseData.Append(ParadigmStaticValue.ResponseTag10);
                errorResponseData.Append(string.Empty);
                errorResponseData.Append(ParadigmStaticValue.splitand.ToString());
                errorResponseData.Append(ParadigmStaticValue.ResponseTag11);
                errorResponseData.Append(string.Empty);
                errorResponseData.Append(ParadigmStaticValue.splitand.ToString());
                errorResponseData.Append(ParadigmStaticValue.ResponseTag12);
                errorResponseData.Append(string.Empty);
                errorResponseData.Append(ParadigmStaticValue.splitand.ToString());
                errorResponseData.Append(ParadigmStaticValue.ResponseTag13);
                errorResponseData.Append(string.Empty);
                // No splitand is appended between the ResponseTag13 value and ResponseTag16, so
                // those two tags sit directly next to each other.
                errorResponseData.Append(ParadigmStaticValue.ResponseTag16);
                errorResponseData.Append(string.Empty);
                // The end trace is reached only when every append succeeds; on an exception the
                // partial string built so far is still returned.
                GenericHandler.CreateFunctionEndTrace(funcCode);
            }
            catch (Exception ex)
            {
                WriteLog("Exception In ErrorFormatResponse :" + Convert.ToString(ex));
            }
            return errorResponseData.ToString();
        }
        /// <summary>
        /// Format error data for response
        /// </summary>
        /// <param name="messageText"></param>
        /// <returns></returns>
        private string FormatErrorMesaageData(string messageText)
        {
            // Builds a shorter payload than ErrorFormatResponse: a fixed code "03" in ResponseTag0
            // and the message in ResponseTag1, with no other tags.
            string formatedErrorMessage = string.Empty;
            try
            {
                StringBuilder messageData = new StringBuilder();
                messageData.Append(ParadigmStaticValue.ResponseTag0);
                messageData.Append(Convert.ToString("03"));
                messageData.Append(ParadigmStaticValue.splitand.ToString());
                messageData.Append(ParadigmStaticValue.ResponseTag1);
                // A null or empty message is replaced with ReportQueryFailed, so the message field
                // is not left empty by a blank argument.
                messageData.Append(string.IsNullOrEmpty(messageText) ? ParadigmStaticValue.ReportQueryFailed : messageText);
                formatedErrorMessage = Convert.ToString(messageData);
            }
            catch (Exception ex)
            {
                // On an exception the method returns an empty string, because formatedErrorMessage
                // is assigned only after the whole message has been built.
                WriteLog("Error In FormatErrorMesaageData method" + ex);
            }
            return formatedErrorMessage;
        }

        #endregion
        #region Gift Card Functions
        /// <summary>
        /// Method to call Gift Load Balance Procedure
        /// </summary>
        /// <param name="cardNumber"></param>
        /// <param name="pinNumber"></param>
        /// <param name="Amount"></param>
        /// <param name="TID"></param>
        /// <param name="merchantId"></param>
        /// <param name="merchantType"></param>
        ///<param name="UserId"></param>
        ///<param name="EmployeeId"></param>
        /// <returns></returns>
        private static object GiftCardLoadBalance(string deviceType, string cardNumber, int? pinNumber, double Amount, string TID, string merchantId, string merchantType, bool isQRCode, int UserId, int? EmployeeId, string language = "")
        {
            #region Param and logs

            //language optional, default is English.
            string funcCode = System.Reflection.MethodBase.GetCurrentMethod().Name;
            // The trace text holds only fixed labels; no parameter values go into it.
            StringBuilder requestText = new StringBuilder();
            requestText.Append("Request : ");
            requestText.Append(System.Environment.NewLine);
            requestText.Append("functionCode : ");
            requestText.Append(System.Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(funcCode, requestText.ToString());
            WriteLog("enter in  GiftCardLoadBalance");
            // The PIN is masked in the log: only "****" or nothing is written, which shows whether
            // a PIN was supplied.
            WriteLog("CardNumber =" + cardNumber + "; PinNumber =" + (pinNumber.HasValue ? "****" : string.Empty) + " ;isQRCode =" + isQRCode);

            #endregion Param and Logs

            object jsonResultData = null;
            try
            {
                // Written as !(Amount > 0) so that zero, negative amounts and NaN (for which every
                // comparison is false) are all rejected before the database is opened.
                if (!(Amount > 0))
                {
                    WriteLog("Invalid load amount: " + Amount);
                    jsonResultData = CreateErrorResponseGiftCard("Invalid Amount");
                    return jsonResultData;
                }
                using (var dbcontext = new GiftCardDataContextEntities())
                {
                    GiftCard objGiftCardValidationElement = new GiftCard();
                    // A card number that matches no GiftCard row leads to the InvalidCardDetails
                    // branch at the bottom.
                    objGiftCardValidationElement = dbcontext.GiftCard.Where(x => x.GiftCardNumber == cardNumber).FirstOrDefault();
                    WriteLog("objGiftCardValidationElement =" + objGiftCardValidationElement);
                    if (objGiftCardValidationElement != null)
                    {
                        WriteLog("enter in  GiftCardLoadBalance" + objGiftCardValidationElement.IsRejected.ToString());
                        //Check if mapped merchantid for gift card is equal to that of terminal id
                        List<int> _MappMerchantGiftCardAccountId = dbcontext.GiftCardMerchants.Where(x => x.MerchantId == merchantId).Select(x => x.AccountId).ToList();
                        // The card is usable at this merchant when its AccountId is among the
                        // account IDs that GiftCardMerchants maps to merchantId.
                        int? cardAccountNumber = objGiftCardValidationElement.AccountId;
                        // The account numbers of the card's account; the first one is stored on
                        // the transaction record, so if this list is empty the indexing there
                        // throws, and the catch turns that into the NotAssociatedMerchant error.
                        List<string> cardAccountNo = dbcontext.GiftCardMerchantAccount.Where(x => x.AccountId == cardAccountNumber).Select(x => x.AccountNumber).ToList();
                        // Each int from the list is compared with the nullable AccountId through
                        // Equals, so a card with a null AccountId matches no entry here.
                        bool isCardExist = _MappMerchantGiftCardAccountId.Any(x => x.Equals(cardAccountNumber));
                        if (!isCardExist)
                        {
                            // Fallback check when the account mapping finds nothing; a true result
                            // from IsValidMerchantForGiftCard authorizes the merchant in the same
                            // way.
                            DLTransaction objgiftCardTransactionService = new DLTransaction();
                            bool isValidMerchant = objgiftCardTransactionService.IsValidMerchantForGiftCard(cardNumber, merchantId);
                            if (isValidMerchant)
                            {
                                isCardExist = true;
                            }
                        }
                        //Get system trace from merchants
                        int transactionSystemTrace = 0;
                        // The system trace is a per-user counter kept on the User row; without a
                        // row for UserId it stays 0.
                        var merchano = dbcontext.User.Where(x => x.UserId == UserId).FirstOrDefault();
                        if (merchano != null)
                        {
                            // Wraps only once the stored value is above 999999, so issued traces
                            // run from 1 to 1000000: a stored 999999 yields 1000000, and a stored
                            // 1000000 is reset to 0 and then yields 1.
                            if (merchano.SystemTrace > 999999)
                            {
                                merchano.SystemTrace = 0;
                            }
                            merchano.SystemTrace = merchano.SystemTrace + 1;
                            // Saved at once, before the card checks, so a trace number is used up
                            // even when the load is later refused.
                            dbcontext.SaveChanges();
                            transactionSystemTrace = merchano.SystemTrace;
                        }
                        //--End Get system trace from merchants---
                        if (isCardExist)
                        {
                            // Rejected cards get CardRejectedMsg and are not changed.
                            if (!Convert.ToBoolean(objGiftCardValidationElement.IsRejected))
                            {
                                // A load is allowed when the card type is null, when it is already
                                // Credit (ignoring case) or when the card is not active; for
                                // example an active "Refund" card is refused through
                                // getTransactionMessage, but an inactive "Refund" card is loaded
                                // and switched to Credit.
                                if (!(objGiftCardValidationElement.TransactionType != null && !objGiftCardValidationElement.TransactionType.ToLower().Equals(ParadigmGateway.Utility.TransactionType.Credit.ToString().ToLower())) || objGiftCardValidationElement.IsActive == false)
                                {
                                    // The balance is raised by the load amount, e.g. 25.00 plus 10
                                    // gives 35.00; the card is activated and typed Credit, and
                                    // these entity changes are saved together with the new
                                    // transaction row by the SaveChanges below.
                                    objGiftCardValidationElement.AssignedAmount = objGiftCardValidationElement.AssignedAmount + Convert.ToDecimal(Amount);
                                    objGiftCardValidationElement.IsActive = true;
                                    objGiftCardValidationElement.TransactionType = ParadigmGateway.Utility.TransactionType.Credit.ToString();
                                    // The transaction row records the new balance as LeftBalance
                                    // and copies the card type after it has been set to Credit; a
                                    // null EmployeeId is stored as 0.
                                    GiftCardTransactionInfo objGiftCardTransactionInfo = new GiftCardTransactionInfo
                                    {
                                        TransactionAmount = Amount,
                                        MerchantID = merchantId,
                                        CardNumber = cardNumber,
                                        TransactionDateTime = DateTime.Now,
                                        GiftCardMerchantAccNumber = cardAccountNo[0],
                                        LeftBalance = Convert.ToDouble(objGiftCardValidationElement.AssignedAmount),
                                        TransactionType = ParadigmGateway.Utility.TransactionType.Credit.ToString(),
                                        TerminalID = TID,
                                        MerchantType = merchantType,
                                        GiftCardTransactionType = objGiftCardValidationElement.TransactionType,
                                        UserId = UserId,
                                        SystemTrace = transactionSystemTrace,
                                        DeviceType = deviceType,
                                        UTCTransactionDateTime = DateTime.UtcNow,
                                        EmployeeId = EmployeeId.GetValueOrDefault()
                           
                                    };
                                    dbcontext.GiftCardTransactionInfo.Add(objGiftCardTransactionInfo);
                                    dbcontext.SaveChanges();

                                    // TransactionID is read only after SaveChanges, once the
                                    // insert has assigned it.
                                    int transactionId = objGiftCardTransactionInfo.TransactionID;
                                    SuccessResponseClass _response = new SuccessResponseClass();
                                    _response.AssignedAmount = Convert.ToDecimal(objGiftCardValidationElement.AssignedAmount);
                                    _response.TransactionAmount = Convert.ToDecimal(Amount);
                                    // Type 1 is the same code that GetGiftCardType gives for a
                                    // Credit transaction.
                                    _response.Type = 1;
                                    _response.MerchantType = merchantType;
                                    _response.Transactiontype = objGiftCardValidationElement.TransactionType;
                                    _response.TipAmount = decimal.Zero;
                                    _response.Systemtrace = transactionSystemTrace;
                                    _response.TransactionId = transactionId;
                                    jsonResultData = CreateSuccessResponseGiftCard(_response);
                                }
                                else
                                {
                                    // The refusal text comes from getTransactionMessage, given the
                                    // card's current type, the merchant type and "credit" as the
                                    // type that was attempted.
                                    jsonResultData = CreateErrorResponseGiftCard(getTransactionMessage(objGiftCardValidationElement.TransactionType, merchantType, (TransactionType.Credit.ToString().ToLower())));
                                }
                            }
                            else
                            {
                                jsonResultData = CreateErrorResponseGiftCard(GiftCardResource.CardRejectedMsg);
                            }
                        }
                        else
                        {
                            // Reached when neither the account mapping nor DLTransaction
                            // authorizes the merchant for this card.
                            jsonResultData = CreateErrorResponseGiftCard("Invalid User");
                        }
                    }
                    else
                    {
                        // A language of "mx" in any case selects the Spanish message; any other
                        // non-empty value, or none, gives English.
                        if (!string.IsNullOrEmpty(language))
                        {
                            jsonResultData = language.ToLower() == "mx" ? CreateErrorResponseGiftCard(GiftCardResourceSpanish.InvalidCardDetails) : CreateErrorResponseGiftCard(GiftCardResource.InvalidCardDetails);
                        }
                        else
                        {
                            jsonResultData = CreateErrorResponseGiftCard(GiftCardResource.InvalidCardDetails);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Every exception, database failures included, is reported to the caller as
                // NotAssociatedMerchant; the real cause appears only in the log.
                jsonResultData = CreateErrorResponseGiftCard(GiftCardResource.NotAssociatedMerchant);
                WriteLog("Error GiftCardLoadBalance Method" + ex);
            }
            return jsonResultData;
        }

        /// <summary>
        /// Method to call Gift card balance enquiry Procedure
        /// </summary>
        /// <param name="cardNumber"></param>
        /// <param name="merchantId"></param>
        /// <param name="merchantType"></param>
        /// <returns></returns>
        private static object GiftCardBalanceEnquiry_new(string cardNumber, string merchantId, string merchantType,double TransactionAmount2, string language = "")
        {
            //language optional, default is English.
            string funcCode = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder requestText = new StringBuilder();
            requestText.Append("Request : ");
            requestText.Append(System.Environment.NewLine);
            requestText.Append("functionCode : ");
            requestText.Append(System.Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(funcCode, requestText.ToString());
            // One response object serves every success branch, so the IsSocialorGiftCardOffer
            // label set in the first offer check below is carried into the offer response.
            SuccessResponseClass successResponse = new SuccessResponseClass();
            // TransactionAmount2 is the order amount for offer cards; the plain-card branch does
            // not use it.
            object jsonResultData = null; ;
            try
            {
                WriteLog("started the gift card balance enquiry: ");
                using (GiftCardDataContextEntities dbcontext = new GiftCardDataContextEntities())
                {
                    GiftCard objGiftCard = new GiftCard();
                    objGiftCard = dbcontext.GiftCard.Where(x => x.GiftCardNumber == cardNumber).FirstOrDefault();
                    if (objGiftCard != null)
                    {

                        // For offer cards the type is changed to "Offer" on the tracked entity
                        // only, because this method never calls SaveChanges; the response then
                        // reports "Offer" as the card type.
                        if (objGiftCard.OfferId > 0)
                        {
                            objGiftCard.TransactionType = "Offer";
                            // A coupon card takes precedence: only a card that is not a coupon
                            // card can be labelled "Social Offer".
                            if (objGiftCard.IsCouponCard == true)
                            {
                                successResponse.IsSocialorGiftCardOffer = "Coupon Card";
                            }
                            else if (objGiftCard.IsSocialOffer == true)
                                successResponse.IsSocialorGiftCardOffer = "Social Offer";
                        }
                        //Check if mapped merchantid for gift card is equal to that of terminal id
                        List<int> _MappMerchantGiftCardAccountId = dbcontext.GiftCardMerchants.Where(x => x.MerchantId == merchantId).Select(x => x.AccountId).ToList();
                        int? cardAccountNumber = objGiftCard.AccountId;
                        // The same authorization as in GiftCardLoadBalance: the account mapping
                        // first, then the DLTransaction fallback.
                        bool isCardExist = _MappMerchantGiftCardAccountId.Any(x => x.Equals(cardAccountNumber));
                        if (!isCardExist)
                        {
                            DLTransaction objgiftCardTransactionService = new DLTransaction();
                            bool isValidMerchant = objgiftCardTransactionService.IsValidMerchantForGiftCard(cardNumber, merchantId);
                            if (isValidMerchant)
                            {
                                isCardExist = true;
                            }
                        }

                        if (isCardExist)
                        {
                            WriteLog("isCardExist is true");
                            decimal TransactionAmount = 0;
                            decimal DiscountAmount = 0;

                            #region Offer Validation

                            if (objGiftCard.OfferId > 0)
                            {
                                WriteLog("GiftCard Offer ID: " + objGiftCard.OfferId);
                                DLTransaction objgiftCardTransactionServiceOffer = new DLTransaction();
                                // Offer cards need a second, offer-specific merchant check; if it
                                // fails the method returns "Invalid Merchant." at once.
                                bool isValidMerchantOffer = objgiftCardTransactionServiceOffer.IsValidMerchantForGiftCard_Offer(cardNumber, merchantId);
                                if (isValidMerchantOffer)
                                {
                                    WriteLog("isValidMerchantforOffer is true");

                                    //Validate offer
                                    int OfferID = Convert.ToInt32(objGiftCard.OfferId);
                                    // The stored procedure must return the string "1" for the
                                    // offer to be accepted; any other value, or no row at all,
                                    // gives InvalidOffer.
                                    string fetch_result_offer = dbcontext.Ups_GiftCardOfferCheckdemo2(OfferID).FirstOrDefault();
                                    if (fetch_result_offer == "1")
                                    {
                                        decimal TransactionAmount3 = Convert.ToDecimal(TransactionAmount2);
                                        // The offer row is used without a null check, so a missing
                                        // row throws on its first use and is reported as
                                        // NotAssociatedMerchant through the catch.
                                        var objOffer = dbcontext.GiftCardOfferAd.Where(x => x.ID == objGiftCard.OfferId).FirstOrDefault();

                                        // Only a card whose IsUsedCard is false gets a discount;
                                        // any other value gives OfferAlreadyRedeemed.
                                        if (objGiftCard.IsUsedCard == false)
                                        {
                                            WriteLog("IsUsedCard: " + false);
                                            // The order must reach the offer's minimum; otherwise
                                            // the reply is AmountLow.
                                            if (TransactionAmount3 >= objOffer.OrderAmount)
                                            {
                                                //Calculate & show 'DiscountAmount' if Offer is valid.
                                                if (objOffer.IsPercentage == false)
                                                {
                                                    // A fixed offer takes its AssignedAmount as the
                                                    // discount, whatever the order size.
                                                    DiscountAmount = Convert.ToDecimal(objOffer.AssignedAmount);
                                                }
                                                else
                                                {
                                                    // A percentage offer treats AssignedAmount as a
                                                    // percent: an order of 80 with 10 gives a discount
                                                    // of 8.
                                                    DiscountAmount = (Convert.ToDecimal(TransactionAmount3) * Convert.ToDecimal(objOffer.AssignedAmount)) / 100;
                                                }
                                                // TotalAmountSpent acts as the discount cap: 20
                                                // percent of a 200 order is 40, a cap of 25 lowers
                                                // it to 25, and the payable amount becomes 175.
                                                if (DiscountAmount >= objOffer.TotalAmountSpent)
                                                {
                                                    DiscountAmount = Convert.ToDecimal(objOffer.TotalAmountSpent);
                                                }
                                                TransactionAmount = TransactionAmount = (TransactionAmount3 - DiscountAmount);


                                                // The second log line writes the order amount before
                                                // the discount, not the payable amount.
                                                WriteLog("DiscountAmount: $" + DiscountAmount);
                                                WriteLog("TransactionAmount: $" + TransactionAmount3);
                                                // In this branch AssignedAmount carries the payable
                                                // amount after the discount, not the card balance.
                                                successResponse.AssignedAmount = TransactionAmount;
                                                successResponse.MerchantType = merchantType;
                                                successResponse.TipAmount = decimal.Zero;
                                                successResponse.Transactiontype = objGiftCard.TransactionType;
                                                successResponse.IsBalanceEnquiry = true;
                                                // DiscountAmount in the response holds the offer's
                                                // configured value (a percent or a dollar figure),
                                                // not the discount worked out above.
                                                successResponse.DiscountAmount = Convert.ToDecimal(objOffer.AssignedAmount);
                                                successResponse.MinimumOrder = Convert.ToDecimal(objOffer.OrderAmount);
                                                if (objOffer.IsPercentage == true)
                                                {
                                                    successResponse.DiscountType = "Percentage";
                                                    // The text shown to the user is built from the raw
                                                    // offer values, including the start and end dates as
                                                    // they are stored.
                                                    successResponse.StrgMsg = objOffer.AssignedAmount + "% OFF, Max Discount:" + objOffer.TotalAmountSpent + ", Min Order: " + objOffer.OrderAmount + ", StartDate: " + objOffer.StartDate + " & EndDate:" + objOffer.EndDate;
                                                }
                                                else
                                                {
                                                    successResponse.DiscountType = "Dollor";
                                                    successResponse.StrgMsg = objOffer.AssignedAmount + "$ OFF, Min Order:" + objOffer.OrderAmount + ", StartDate: " + objOffer.StartDate + " & EndDate:" + objOffer.EndDate;
                                                }
                                                // MaxDiscount reports the same cap that limited the
                                                // discount above.
                                                successResponse.MaxDiscount = Convert.ToDecimal(objOffer.TotalAmountSpent);
                                                jsonResultData = CreateSuccessResponseGiftCard(successResponse);
                                            }
                                            else
                                            {
                                                jsonResultData = CreateErrorResponseGiftCard(ParadigmStaticValue.AmountLow);
                                            }
                                        }
                                        else
                                        {
                                            WriteLog("Offer Already Redeemed. IsUsedCard: " + true);
                                            jsonResultData = CreateErrorResponseGiftCard(ParadigmStaticValue.OfferAlreadyRedeemed);
                                        }
                                    }
                                    else
                                    {
                                        jsonResultData = CreateErrorResponseGiftCard(ParadigmStaticValue.InvalidOffer);
                                    }
                                }
                                else
                                {
                                    WriteLog("Merchant is not valid.");
                                    jsonResultData = CreateErrorResponseGiftCard("Invalid Merchant.");
                                    return jsonResultData;
                                }
                            }
                            else
                            {
                                // A card without an offer simply returns its stored balance and
                                // type; no amount is checked or changed.
                                successResponse.AssignedAmount = Convert.ToDecimal(objGiftCard.AssignedAmount);
                                successResponse.MerchantType = merchantType;
                                successResponse.TipAmount = decimal.Zero;
                                successResponse.Transactiontype = objGiftCard.TransactionType;
                                successResponse.IsBalanceEnquiry = true;
                                jsonResultData = CreateSuccessResponseGiftCard(successResponse);
                            }
                            #endregion
                        }
                        else
                        {
                            // Reached when the merchant is not authorized for the card's account.
                            jsonResultData = CreateErrorResponseGiftCard("Invalid User");
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(language))
                        {
                            // Same language choice as in GiftCardLoadBalance: "mx" in any case
                            // gives the Spanish text.
                            jsonResultData = language.ToLower() == "mx" ? CreateErrorResponseGiftCard(GiftCardResourceSpanish.InvalidCardDetails) : CreateErrorResponseGiftCard(GiftCardResource.InvalidCardDetails);
                        }
                        else
                        {
                            jsonResultData = CreateErrorResponseGiftCard(GiftCardResource.InvalidCardDetails);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // As in the load path, every exception, whatever its cause, becomes a
                // NotAssociatedMerchant error after being logged.
                jsonResultData = CreateErrorResponseGiftCard(GiftCardResource.NotAssociatedMerchant);
                WriteLog("Error In GiftCardBalanceEnquiry Method" + ex);
            }
            return jsonResultData;
        }
        #endregion
        #endregion
    }
}
