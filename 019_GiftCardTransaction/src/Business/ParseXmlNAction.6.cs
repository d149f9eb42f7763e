/*
 * Handles the gift card requests a merchant terminal can make: balance enquiry, offer discount
 * calculation, offer availability check, refund credit and promotional credit. Every method opens
 * its own GiftCardDataContextEntities and shares no state with the others except through the
 * database. The card-based methods follow the same path. They find the card by number (with the
 * PIN when one is given), accept the merchant if the card's AccountId belongs to it or
 * DLTransaction.IsValidMerchantForGiftCard agrees, and build the reply with
 * CreateSuccessResponseGiftCard or CreateErrorResponseGiftCard. Refund and promotion add the
 * amount to the card balance and save a GiftCardTransactionInfo row in the same SaveChanges call.
 * Exceptions are logged through WriteLog and turned into an error reply or a default value.
 */
#region References

using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using GiftCardTransaction.DAL;
using GiftCardTransaction.Entities;
using ParadigmGateway.Utility;
using GiftCardTransaction.Utility;
using System.Xml.Serialization;
using System.Text;
using GenericHandler = ParadigmGateway.Utility.GenericHandler;
using GiftCardTransaction.Model;
using TwilioMessageServices;
using System.Web;
using System.Web.UI;

#endregion

namespace GiftCardTransaction.Business
{
    public partial class ParseXmlNAction
    {
        #region  private method(s)

        /// <summary>
        /// This method is used to retrive customer balance
        /// </summary>
        /// <param name="cardNumber"></param>
        /// <param name="merchantId"></param>
        /// <returns></returns>
        static object GiftCardBalanceEnquiry(string cardNumber, string merchantId, string merchantType, string language = "")
        {
            // Reports a balance without changing anything. Like every method here, it first passes
            // its own name and a fixed request text to GenericHandler.CreateFunctionStartTrace.
            // That text carries no argument values.
            string cMethodcode = MethodBase.GetCurrentMethod().Name;
            StringBuilder sbFunctionRequestLogging = new StringBuilder();
            sbFunctionRequestLogging.Append("Request : ");
            sbFunctionRequestLogging.Append(Environment.NewLine);
            sbFunctionRequestLogging.Append("functionCode : ");
            sbFunctionRequestLogging.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(cMethodcode, sbFunctionRequestLogging.ToString());

            SuccessResponseClass objSResponse = new SuccessResponseClass();
            object returnValue = null;
            GiftCard objGiftCard;
            try
            {
                using (GiftCardDataContextEntities objEntities = new GiftCardDataContextEntities())
                {
                    objGiftCard = new GiftCard();
                    // Matches on card number only, with no PIN check. If no card matches, the
                    // result is null and the invalid-card branch runs. If several rows share the
                    // number, the first row the store returns is used.
                    objGiftCard = objEntities.GiftCard.Where(x => x.GiftCardNumber == cardNumber).FirstOrDefault();
                    if (objGiftCard != null)
                    {
                        // A positive OfferId marks the card as an offer card. The change is made
                        // on the tracked entity, but the context is disposed without SaveChanges,
                        // so it only reaches the reply's Transactiontype.
                        if (objGiftCard.OfferId != null && objGiftCard.OfferId > 0)
                        {
                            objGiftCard.TransactionType = "Offer";
                        }
                        // The merchant qualifies when the card's AccountId is among the AccountId
                        // values of all GiftCardMerchants rows for this merchantId. A merchant id
                        // with no rows gives an empty list, so Any returns false.
                        var getAccountId = objEntities.GiftCardMerchants.Where(x => x.MerchantId == merchantId).Select(x => x.AccountId).ToList();
                        var cardAccountNumber = objGiftCard.AccountId;
                        var checkAccount = getAccountId.Any(x => x.Equals(cardAccountNumber));
                        if (!checkAccount)
                        {
                            // Fallback check. IsValidMerchantForGiftCard decides from the card
                            // number and merchant id, and only a true result grants access.
                            DLTransaction objTransaction = new DLTransaction();
                            bool isPrimaryAccount = objTransaction.IsValidMerchantForGiftCard(cardNumber, merchantId);
                            if (isPrimaryAccount)
                                checkAccount = true;
                        }
                        if (checkAccount)
                        {
                            // Only the balance, merchant type and card type are filled in.
                            // TipAmount is fixed at 0, and IsBalanceEnquiry marks the reply as an
                            // enquiry rather than a transaction.
                            objSResponse.AssignedAmount = Convert.ToDecimal(objGiftCard.AssignedAmount);
                            objSResponse.MerchantType = merchantType;
                            objSResponse.TipAmount = 0;
                            objSResponse.Transactiontype = objGiftCard.TransactionType;
                            objSResponse.IsBalanceEnquiry = true;
                            returnValue = CreateSuccessResponseGiftCard(objSResponse);

                        }
                        else
                        {
                            // This message is a literal English string and does not follow the
                            // language argument.
                            returnValue = CreateErrorResponseGiftCard("Invalid User");
                        }
                    }
                    else
                    {
                        // Language only affects the card-not-found message. "mx" in any letter
                        // case selects the Spanish resource; any other value, empty or null gives
                        // the English one.
                        if (!string.IsNullOrEmpty(language))
                        {
                            returnValue = language.ToLower() == "mx" ? CreateErrorResponseGiftCard(GiftCardResourceSpanish.InvalidCardDetails) : CreateErrorResponseGiftCard(GiftCardResource.InvalidCardDetails);
                        }
                        else
                        {
                            returnValue = CreateErrorResponseGiftCard(GiftCardResource.InvalidCardDetails);
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // Every exception, database failures included, produces the same
                // NotAssociatedMerchant message; the full exception text goes only to the log.
                returnValue = CreateErrorResponseGiftCard(GiftCardResource.NotAssociatedMerchant);
                WriteLog("Error In GiftCardBalanceEnquiry Method" + ex);

            }
            return returnValue;
        }

        static object GiftCardBalanceEnquiry1(double OrderAmount, double PurchaseAmount, bool IsPercentage, double AssignedAmount, int OfferId, double MaxDiscount)
        {
            // Works out the discount and the amount still to pay for an offer, without reading or
            // changing any card. OfferId is used only to ask the database whether the offer is
            // available.
            SuccessResponseClass objSResponse = new SuccessResponseClass();
            string cMethodcode = MethodBase.GetCurrentMethod().Name;
            StringBuilder sbFunctionRequestLogging = new StringBuilder();
            sbFunctionRequestLogging.Append("Request : ");
            sbFunctionRequestLogging.Append(Environment.NewLine);
            sbFunctionRequestLogging.Append("functionCode : ");
            sbFunctionRequestLogging.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(cMethodcode, sbFunctionRequestLogging.ToString());
            object returnValueofoffer = null;
            double A = 0;
            double AA = 0;
            try
            {
                using (GiftCardDataContextEntities objEntities = new GiftCardDataContextEntities())
                {
                    // Only a first result equal to the string "1" counts as an available offer. No
                    // rows gives null, and null or any other value leads to the NoOffer reply with
                    // Type 2.
                    string count = objEntities.Ups_GiftCardOfferCheckdemo2(OfferId).FirstOrDefault();
                    if (count == "1")// It means Offer available
                    {
                        // Fixed branch: with PurchaseAmount 50, OrderAmount 40 and AssignedAmount
                        // 10, the discount is 10 and 40 is left to pay. Every other case goes to
                        // the percentage branch, including a non-percentage offer whose
                        // PurchaseAmount is below OrderAmount.
                        if (PurchaseAmount >= OrderAmount && IsPercentage == false)
                        {
                            AA = Convert.ToDouble(AssignedAmount);
                            A = Convert.ToDouble(PurchaseAmount) - Convert.ToDouble(AssignedAmount);

                        }
                        else
                        {
                            // if percentage than calculating the percentage aucording to max discount
                            AA = (Convert.ToDouble(PurchaseAmount) * Convert.ToDouble(AssignedAmount) / 100);
                            // Percentage example: PurchaseAmount 200 and AssignedAmount 15 give
                            // 30, which MaxDiscount 20 caps to 20, leaving 180 to pay. MaxDiscount
                            // is never applied in the fixed branch.
                            if (MaxDiscount < AA)
                                AA = MaxDiscount;
                            A = Convert.ToDouble(PurchaseAmount) - AA;
                        }
                        // Type 3 marks a computed offer result. The double results are converted
                        // to decimal only for the reply.
                        objSResponse.AmountToPaid = Convert.ToDecimal(A);
                        objSResponse.DiscountAmount = Convert.ToDecimal(AA);
                        objSResponse.MaxDiscount = Convert.ToDecimal(MaxDiscount);
                        objSResponse.Type = 3;
                        returnValueofoffer = CreateSuccessResponseGiftCard1(objSResponse);
                    }
                    else
                    {
                        objSResponse.StrgMsg = GiftCardResource.NoOffer;
                        objSResponse.Type = 2;
                        returnValueofoffer = CreateSuccessResponseGiftCard1(objSResponse);
                    }
                    // Returning here disposes the context first. If the procedure call throws, the
                    // catch logs it and the method returns null.
                    return returnValueofoffer;
                }
            }
            catch (Exception ex)
            {
                WriteLog("Error in Ups_GiftCardOfferCheckdemo2(OfferId) method" + ex);
            }
            return returnValueofoffer;
        }

        int GiftCardBalanceEnquiry2(double OrderAmount, double PurchaseAmount, bool IsPercentage, double AssignedAmount, int OfferId)
        {
            // Checks only whether the offer is available; OrderAmount, PurchaseAmount,
            // IsPercentage and AssignedAmount play no part. It returns 1 when the procedure's
            // first result is "1" and 0 otherwise.
            string cMethodcode = MethodBase.GetCurrentMethod().Name;
            StringBuilder sbFunctionRequestLogging = new StringBuilder();
            sbFunctionRequestLogging.Append("Request : ");
            sbFunctionRequestLogging.Append(Environment.NewLine);
            sbFunctionRequestLogging.Append("functionCode : ");
            sbFunctionRequestLogging.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(cMethodcode, sbFunctionRequestLogging.ToString());
            SuccessResponseClass objSResponse = new SuccessResponseClass();
            object returnValueofoffer = null;
            double A = 0;
            int a = 0;
            try
            {
                using (GiftCardDataContextEntities objEntities = new GiftCardDataContextEntities())
                {
                    WriteLog("Call the Ups_GiftCardOfferCheckdemo2(OfferId) method");
                    // An empty result gives null, which maps to 0 the same way as any other value
                    // besides "1".
                    string count = objEntities.Ups_GiftCardOfferCheckdemo2(OfferId).FirstOrDefault();


                    if (count == "1")
                    {
                        a = 1;
                    }
                    else
                        a = 0;

                }
                WriteLog("Response of the Ups_GiftCardOfferCheckdemo2(OfferId) method" + a);
                return a;
            }
            catch (Exception ex)
            {
                returnValueofoffer = CreateErrorResponseGiftCard(GiftCardResource.NotAssociatedMerchant);
                WriteLog("Error In GiftCard Offer Redeem Enquiry Method" + ex);
            }
            // Reached only after an exception. The method then returns 0, unless the failure came
            // after a was set to 1.
            return a;
        }

        /// <summary>
        /// This method is used to Refund Money to giftcard
        /// </summary>
        /// <param name="cardNumber"></param>
        /// <param name="merchantId"></param>
        /// <returns></returns>
        /// /// <param name="amount"></param>
        static object GiftCardRefundBalance(string deviceType, string cardNumber, int? pinNumber, double Amount, string TID, string merchantId, string merchantType, bool isQRCode, int UserId, int? EmployeeId,string language="")
        {
            // Adds Amount back onto a card, reactivates it and records a Refund transaction. The
            // reply carries the new balance, the system trace and the new transaction id.
            string cMethodcode = MethodBase.GetCurrentMethod().Name;
            StringBuilder sbFunctionRequestLogging = new StringBuilder();
            sbFunctionRequestLogging.Append("Request : ");
            sbFunctionRequestLogging.Append(Environment.NewLine);
            sbFunctionRequestLogging.Append("functionCode : ");
            sbFunctionRequestLogging.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(cMethodcode, sbFunctionRequestLogging.ToString());

            SuccessResponseClass objSResponse = new SuccessResponseClass();
            object returnValue = null;
            GiftCard objGiftCard;

            try
            {
                using (GiftCardDataContextEntities objEntities = new GiftCardDataContextEntities())
                {
                    objGiftCard = new GiftCard();
                    // QR-code requests match on card number alone. Otherwise the PIN joins the
                    // filter only when it is neither null nor 0, so a missing or zero PIN falls
                    // back to a number-only match.
                    if (isQRCode)
                    {
                        objGiftCard = objEntities.GiftCard.Where(x => x.GiftCardNumber == cardNumber).FirstOrDefault();
                    }
                    else
                    {
                        if (pinNumber != null && pinNumber != 0)
                        {
                            objGiftCard = objEntities.GiftCard.Where(x => x.GiftCardNumber == cardNumber && x.GiftCardPin == pinNumber).FirstOrDefault();
                        }
                        else
                        {
                            objGiftCard = objEntities.GiftCard.Where(x => x.GiftCardNumber == cardNumber).FirstOrDefault();
                        }
                    }

                    if (objGiftCard != null)
                    {
                        WriteLog("enter in  GiftCardLoadBalance" + objGiftCard.IsRejected.ToString());
                        var getAccountId = objEntities.GiftCardMerchants.Where(x => x.MerchantId == merchantId).Select(x => x.AccountId).ToList();
                        var cardAccountNumber = objGiftCard.AccountId;
                        // The account numbers of the card's own account. The first one is stored
                        // on the transaction row, so an account with no AccountNumber rows makes
                        // merchantAccountNumber[0] throw, the catch returns NotAssociatedMerchant,
                        // and nothing is saved.
                        var merchantAccountNumber = objEntities.GiftCardMerchantAccount.Where(x => x.AccountId == cardAccountNumber).Select(x => x.AccountNumber).ToList();
                        var checkAccount = getAccountId.Any(x => x.Equals(cardAccountNumber));
                        if (!checkAccount)
                        {
                            DLTransaction objTransaction = new DLTransaction();
                            bool isPrimaryAccount = objTransaction.IsValidMerchantForGiftCard(cardNumber, merchantId);
                            if (isPrimaryAccount)
                                checkAccount = true;
                        }

                        object thislock = new object();
                        List<GetGiftCradUserDetails_Result> extuser = null;
                        int? systemtrace = 0;
                        lock (thislock)
                        {
                            // The first row for this merchant supplies the SystemTrace copied into
                            // the transaction and the reply; the refund reads it but does not
                            // change it. This runs before the authorization check, so when no row
                            // comes back the resulting exception ends in the NotAssociatedMerchant
                            // error even for an allowed merchant.
                            extuser = objEntities.GetGiftCradUserDetails(merchantId).ToList();
                        }
                        var userdet = extuser.FirstOrDefault();
                        systemtrace = 0;
                        systemtrace = (int)userdet.SystemTrace;

                        if (checkAccount)
                        {
                            // Convert.ToBoolean turns a null IsRejected into false, so only an
                            // explicit true blocks the refund.
                            if (!Convert.ToBoolean(objGiftCard.IsRejected))
                            {
                                // Allowed when the card has no TransactionType, when that type is
                                // "refund" in any letter case, or when the card is inactive. For
                                // example, an active card whose type is Promotion is refused.
                                if (!(objGiftCard.TransactionType != null && !objGiftCard.TransactionType.ToLower().Equals("refund")) || !objGiftCard.IsActive)
                                {
                                    // Changing the type to Refund lets later refunds on the same
                                    // active card pass the check above.
                                    objGiftCard.AssignedAmount = objGiftCard.AssignedAmount + Convert.ToDecimal(Amount);
                                    objGiftCard.IsActive = true;
                                    objGiftCard.TransactionType = TransactionType.Refund.ToString();
                                    // LeftBalance is the balance after the credit. Both local and
                                    // UTC times are stored, and a null EmployeeId is saved as 0.
                                    var transaction = new GiftCardTransactionInfo()
                                    {
                                        TransactionAmount = Amount,
                                        MerchantID = merchantId,
                                        CardNumber = cardNumber,
                                        TransactionDateTime = DateTime.Now,
                                        GiftCardMerchantAccNumber = merchantAccountNumber[0],
                                        TransactionType = TransactionType.Refund.ToString(),
                                        TerminalID = TID,
                                        LeftBalance = Convert.ToDouble(objGiftCard.AssignedAmount),
                                        MerchantType = merchantType,
                                        GiftCardTransactionType = objGiftCard.TransactionType,
                                        UserId = UserId,
                                        SystemTrace = (int)systemtrace,
                                        DeviceType = deviceType,
                                        UTCTransactionDateTime = DateTime.UtcNow,
                                        EmployeeId = EmployeeId.GetValueOrDefault()
                                    };
                                    // A single SaveChanges writes the tracked card changes and the
                                    // new transaction row together. If it throws, the catch
                                    // returns the generic error and neither change is kept.
                                    objEntities.GiftCardTransactionInfo.Add(transaction);
                                    objEntities.SaveChanges();


                                    objSResponse.AssignedAmount = Convert.ToDecimal(objGiftCard.AssignedAmount);
                                    objSResponse.TransactionAmount = Convert.ToDecimal(Amount);
                                    objSResponse.Type = 1;
                                    objSResponse.MerchantType = merchantType;
                                    objSResponse.Transactiontype = objGiftCard.TransactionType;
                                    objSResponse.TipAmount = 0;
                                    objSResponse.Systemtrace = (int)systemtrace;
                                    // Read after SaveChanges, so any key the store generates on
                                    // insert has already been written back to the entity.
                                    objSResponse.TransactionId = transaction.TransactionID;
                                    returnValue = CreateSuccessResponseGiftCard(objSResponse);
                                }
                                else
                                {
                                    // Builds the refusal text from the card's current type, the
                                    // merchant type and the operation name "refund".
                                    returnValue = CreateErrorResponseGiftCard(getTransactionMessage(objGiftCard.TransactionType, merchantType, "refund"));
                                }
                            }
                            else
                            {
                                returnValue = CreateErrorResponseGiftCard(GiftCardResource.CardRejectedMsg);
                            }
                        }
                        else
                        {
                            returnValue = CreateErrorResponseGiftCard("Invalid User");
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(language))
                        {
                            returnValue = language.ToLower() == "mx" ? CreateErrorResponseGiftCard(GiftCardResourceSpanish.InvalidCardDetails) : CreateErrorResponseGiftCard(GiftCardResource.InvalidCardDetails);
                        }
                        else
                        {
                            returnValue = CreateErrorResponseGiftCard(GiftCardResource.InvalidCardDetails);
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                returnValue = CreateErrorResponseGiftCard(GiftCardResource.NotAssociatedMerchant);
                WriteLog("Error In GiftCardRefundBalance Method" + ex);
            }
            return returnValue;
        }

        static object GiftCardPromotionalBalance(string deviceType, string cardNumber, int? pinNumber, double Amount, string TID, string merchantId, string merchantType, bool isQRCode, int UserId, int? EmployeeId, string language = "")
        {
            // Same flow as the refund, but it records a Promotion transaction and the system trace
            // comes from the requesting user's own counter rather than the merchant lookup. Unlike
            // the refund, the reply carries no TransactionId.
            string cMethodcode = MethodBase.GetCurrentMethod().Name;
            StringBuilder sbFunctionRequestLogging = new StringBuilder();
            sbFunctionRequestLogging.Append("Request : ");
            sbFunctionRequestLogging.Append(Environment.NewLine);
            sbFunctionRequestLogging.Append("functionCode : ");
            sbFunctionRequestLogging.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(cMethodcode, sbFunctionRequestLogging.ToString());

            SuccessResponseClass objSResponse = new SuccessResponseClass();
            object returnValue = null;
            GiftCard objGiftCard;
            try
            {
                using (GiftCardDataContextEntities objEntities = new GiftCardDataContextEntities())
                {
                    objGiftCard = new GiftCard();
                    if (isQRCode)
                    {
                        objGiftCard = objEntities.GiftCard.Where(x => x.GiftCardNumber == cardNumber).FirstOrDefault();
                    }
                    else
                    {
                        if (pinNumber != null && pinNumber != 0)
                        {
                            objGiftCard = objEntities.GiftCard.Where(x => x.GiftCardNumber == cardNumber && x.GiftCardPin == pinNumber).FirstOrDefault();
                        }
                        else
                        {
                            objGiftCard = objEntities.GiftCard.Where(x => x.GiftCardNumber == cardNumber).FirstOrDefault();
                        }
                    }
                    if (objGiftCard != null)
                    {
                        WriteLog("enter in  GiftCardLoadBalance" + objGiftCard.IsRejected.ToString());
                        var getAccountId = objEntities.GiftCardMerchants.Where(x => x.MerchantId == merchantId).Select(x => x.AccountId).ToList();
                        var cardAccountNumber = objGiftCard.AccountId;
                        var merchantAccountNumber = objEntities.GiftCardMerchantAccount.Where(x => x.AccountId == cardAccountNumber).Select(x => x.AccountNumber).ToList();
                        var checkAccount = getAccountId.Any(x => x.Equals(cardAccountNumber));
                        if (!checkAccount)
                        {
                            DLTransaction objTransaction = new DLTransaction();
                            bool isPrimaryAccount = objTransaction.IsValidMerchantForGiftCard(cardNumber, merchantId);
                            if (isPrimaryAccount)
                                checkAccount = true;
                        }
                        int userId = UserId;
                        var systemtrace = 0;
                        // Advances the user's counter and saves it at once, before the
                        // authorization and rejection checks, so refused requests still use up a
                        // number. Values run from 1 to 1000000: 999999 becomes 1000000, and the
                        // next call resets to 0 and then stores 1. If no user matches, systemtrace
                        // stays 0.
                        User system = objEntities.User.Where(x => x.UserId == userId).FirstOrDefault();
                        if (system != null)
                        {
                            if (system.SystemTrace > 999999)
                            {
                                system.SystemTrace = 0;
                            }
                            system.SystemTrace = system.SystemTrace + 1;
                            objEntities.SaveChanges();
                            systemtrace = system.SystemTrace;
                        }
                        if (checkAccount)
                        {
                            if (!Convert.ToBoolean(objGiftCard.IsRejected))
                            {
                                // The lowercased card type is compared with the
                                // GiftCardResource.promotion value exactly as stored, rather than
                                // with a literal. As with refunds, a card with no type or an
                                // inactive card is always accepted.
                                if (!(objGiftCard.TransactionType != null && !objGiftCard.TransactionType.ToLower().Equals(GiftCardResource.promotion)) || !objGiftCard.IsActive)
                                {
                                    objGiftCard.AssignedAmount = objGiftCard.AssignedAmount + Convert.ToDecimal(Amount);
                                    objGiftCard.IsActive = true;
                                    objGiftCard.TransactionType = TransactionType.Promotion.ToString();
                                    var transaction = new GiftCardTransactionInfo()
                                    {
                                        TransactionAmount = Amount,
                                        MerchantID = merchantId,
                                        CardNumber = cardNumber,
                                        TransactionDateTime = DateTime.Now,
                                        GiftCardMerchantAccNumber = merchantAccountNumber[0],
                                        LeftBalance = Convert.ToDouble(objGiftCard.AssignedAmount),
                                        TransactionType = TransactionType.Promotion.ToString(),
                                        TerminalID = TID,
                                        MerchantType = merchantType,
                                        GiftCardTransactionType = objGiftCard.TransactionType,
                                        UserId = UserId,
                                        SystemTrace = systemtrace,
                                        DeviceType = deviceType,
                                        UTCTransactionDateTime = DateTime.UtcNow,
                                        EmployeeId = EmployeeId.GetValueOrDefault()
                                    };
                                    // Saves the card update and the transaction row together. The
                                    // user's counter was already saved earlier, so it stays
                                    // advanced even if this call fails.
                                    objEntities.GiftCardTransactionInfo.Add(transaction);
                                    objEntities.SaveChanges();
                                    objSResponse.AssignedAmount = Convert.ToDecimal(objGiftCard.AssignedAmount);
                                    objSResponse.TransactionAmount = Convert.ToDecimal(Amount);
                                    objSResponse.Type = 1;
                                    objSResponse.MerchantType = merchantType;
                                    objSResponse.Transactiontype = objGiftCard.TransactionType;
                                    objSResponse.TipAmount = 0;
                                    objSResponse.Systemtrace = systemtrace;
                                    returnValue = CreateSuccessResponseGiftCard(objSResponse);
                                }
                                else
                                {
                                    // Same refusal text builder as the refund, given "promotional"
                                    // as the operation name.
                                    returnValue = CreateErrorResponseGiftCard(getTransactionMessage(objGiftCard.TransactionType, merchantType, "promotional"));
                                }
                            }
                            else
                            {
                                returnValue = CreateErrorResponseGiftCard(GiftCardResource.CardRejectedMsg);
                            }
                        }
                        else
                        {
                            returnValue = CreateErrorResponseGiftCard("Invalid User");
                        }
                    }
                    else
                    {
                       
                        if (!string.IsNullOrEmpty(language))
                        {
                            returnValue = language.ToLower() == "mx" ? CreateErrorResponseGiftCard(GiftCardResourceSpanish.InvalidCardDetails) : CreateErrorResponseGiftCard(GiftCardResource.InvalidCardDetails);
                        }
                        else
                        {
                            returnValue = CreateErrorResponseGiftCard(GiftCardResource.InvalidCardDetails);
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a missing merchant account number or a failed save, ends
                // with the NotAssociatedMerchant message.
                returnValue = CreateErrorResponseGiftCard(GiftCardResource.NotAssociatedMerchant);
                WriteLog("Error In GiftCardPromotionalBalance Method" + ex);
            }
            return returnValue;
        }
    }
}
#endregion
