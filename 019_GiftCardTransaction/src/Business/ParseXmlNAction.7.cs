/*
 * Redeems value from a gift card and resets a gift card; both operations return a response object
 * built by CreateErrorResponseGiftCard or CreateSuccessResponseGiftCard. Each opens its own
 * GiftCardDataContextEntities and looks the card up by number. Each then checks that the merchant
 * ID is linked to the card's account, first through GiftCardMerchants and then through
 * DLTransaction.IsValidMerchantForGiftCard. Only then does it check the rejected and active flags
 * and change the card. Redeem also advances a per-user SystemTrace counter and writes a
 * GiftCardTransactionInfo row, while reset clears the card's type and balance, which makes later
 * redeems fail until a type is set again. Any exception in either method is logged and returned as
 * the NotAssociatedMerchant error.
 */
using GiftCardTransaction.DAL;
using GiftCardTransaction.Entities;
using GiftCardTransaction.Model;
using ParadigmGateway.Utility;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Runtime.ConstrainedExecution;
using System.Security.Cryptography;
using System.Text;
using System.Web.Script.Serialization;
using System.Web.ModelBinding;
using log4net;

namespace GiftCardTransaction.Business
{
    public partial class ParseXmlNAction
    {



        #region GiftCard_RedeemCardBalance

        /// <summary>
        /// Each failed check puts an error object in objResult, and the nested else chain then
        /// skips all later checks. Only the innermost path debits the card, saves it, inserts a
        /// transaction row and returns a success object carrying the new transaction ID.
        /// </summary>
        private static object RedeemGiftCardBalance(TransactionRequest objTransactionRequest)
        {
            // The trace text holds only the two labels and line breaks, not any values from the
            // request.
            string functionCode = MethodBase.GetCurrentMethod().Name;
            StringBuilder functionInput = new StringBuilder();
            functionInput.Append("Request : ");
            functionInput.Append(Environment.NewLine);
            functionInput.Append("functionCode : ");
            functionInput.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(functionCode, functionInput.ToString());
            SuccessResponseClass objSuccessResponseClass = new SuccessResponseClass();
            object objResult = null;
            // This value becomes the card's new AssignedAmount. It stays 0 on the partial-payment
            // branch, so that branch empties the card.
            decimal remainingBalance = 0;
            try
            {
                using (GiftCardDataContextEntities dataContextEntities = new GiftCardDataContextEntities())
                {
                    GiftCard existingCard = new GiftCard();
                    // When IsIxdaRa is set, the first sufficiency check below applies. The two
                    // partial-payment branches that need isBalanceValidationRequired do not apply.
                    Boolean isBalanceValidationRequired = true;
                    if (objTransactionRequest.IsIxdaRa)
                        isBalanceValidationRequired = false;

                    var UserId = objTransactionRequest.UserID;
                    // systemTrace stays 0 when no user matches UserID. The transaction row and the
                    // response then carry 0.
                    int systemTrace = 0;
                    var userInfo = dataContextEntities.User.Where(x => x.UserId == UserId).FirstOrDefault();
                    if (userInfo != null)
                    {
                        // A stored 999999 is not reset and becomes 1000000. The next call sees
                        // 1000000, resets it to 0 and stores 1. The counter therefore runs from 1
                        // to 1000000 and then starts again.
                        if (userInfo.SystemTrace > 999999)
                        {
                            userInfo.SystemTrace = 0;
                        }
                        userInfo.SystemTrace = userInfo.SystemTrace + 1;
                        // This save runs before the card is looked up, so the counter advances
                        // even when the card is unknown or later rejected.
                        dataContextEntities.SaveChanges();
                        systemTrace = userInfo.SystemTrace;
                    }

                    // Checks Giftcard Number Added OR Not.
                    existingCard = dataContextEntities.GiftCard.Where(x => x.GiftCardNumber == objTransactionRequest.CardNumber).FirstOrDefault();

                    if (!Equals(existingCard, null))
                    {
                        // lstMerchIds holds the account IDs linked to the request's merchant.
                        // liMerchAccnumber holds the account numbers of the card's own account.
                        // Only the first entry of liMerchAccnumber is used, when the transaction
                        // row is built.
                        var lstMerchIds = dataContextEntities.GiftCardMerchants.Where(x => x.MerchantId == objTransactionRequest.MID).Select(x => x.AccountId).ToList();
                        var CardAccountNumber = existingCard.AccountId;
                        var liMerchAccnumber = dataContextEntities.GiftCardMerchantAccount.Where(x => x.AccountId == CardAccountNumber).Select(x => x.AccountNumber).ToList();
                        var isValidMerchContainAccId = lstMerchIds.Any(x => x.Equals(CardAccountNumber));
                        if (!isValidMerchContainAccId)
                        {
                            // Used only when the direct account match fails. A true result from
                            // the data layer counts as a valid merchant link.
                            DLTransaction objdl = new DLTransaction();
                            var isValidAcc = objdl.IsValidMerchantForGiftCard(objTransactionRequest.CardNumber, objTransactionRequest.MID);
                            if (isValidAcc)
                            {
                                isValidMerchContainAccId = true;
                            }

                        }
                        if (isValidMerchContainAccId)
                        {
                            // Checks Giftcard is Rejected OR NOT.
                            if (Convert.ToBoolean(existingCard.IsRejected))
                            {
                                // A rejected card is refused before the active flag is looked at.
                                objResult = CreateErrorResponseGiftCard(GiftCardResource.CardRejectedMsg);
                            }
                            else
                            {
                                // Check Giftcard IS Active OR NOT
                                if (!Convert.ToBoolean(existingCard.IsActive))
                                {
                                    objResult = CreateErrorResponseGiftCard(GiftCardResource.CardNotActiveMsg);
                                }
                                else
                                {
                                    // Checks Giftcard Is Promotional Or Stored Value.
                                    if (Equals(existingCard.TransactionType, null))
                                    {
                                        // A null TransactionType is what ResetGiftCard leaves
                                        // behind. A reset card is refused here until its type is
                                        // set again.
                                        objResult = CreateErrorResponseGiftCard(GiftCardResource.CardResetMessage);
                                    }
                                    else
                                    {
                                        // Checks Giftcard Amount Is Suffecient For Paid Amount And Tip Amount Both.
                                        if ((existingCard.AssignedAmount < (objTransactionRequest.TotalAmount + Convert.ToDecimal(objTransactionRequest.TipAmount)) && !isBalanceValidationRequired) || (objTransactionRequest.TotalAmount + Convert.ToDecimal(objTransactionRequest.TipAmount)) < 0 || objTransactionRequest.TotalAmount < 0)
                                        {
                                            // The condition has three tests, and any one of them
                                            // gives this error. The first is a balance below total
                                            // plus tip, checked only when IsIxdaRa turned
                                            // validation off. The other two are a negative sum of
                                            // total plus tip, and a negative total. For example,
                                            // with validation off, a balance of 20, a total of 18
                                            // and a tip of 5 gives 20 < 23, so this error is
                                            // returned. The current balance is added to the end of
                                            // the message.
                                            objResult = CreateErrorResponseGiftCard(GiftCardResource.InsufficientBalanceAvailable + existingCard.AssignedAmount);
                                        }
                                        else
                                        {
                                            // Checks Giftcard Is Partially Paid Or Not Yet.
                                            if (existingCard.AssignedAmount < objTransactionRequest.TotalAmount && isBalanceValidationRequired && existingCard.AssignedAmount != 0)
                                            {
                                                // This is a partial payment: the balance is above
                                                // zero but below the total. With a balance of 30 and
                                                // a total of 50, RemainingPaidAmount is 20,
                                                // ApprovedAmount is 30 and the card drops to 0.
                                                remainingBalance = 0;

                                                objSuccessResponseClass.RemainingPaidAmount = Convert.ToDecimal(objTransactionRequest.TotalAmount) - Convert.ToDecimal(existingCard.AssignedAmount);
                                                objSuccessResponseClass.ApprovedAmount = Convert.ToDecimal(existingCard.AssignedAmount);
                                            }
                                            else
                                            {
                                                // With validation on, an empty card and any positive
                                                // total is refused. The method returns right away,
                                                // so the card and the counter stay as they are.
                                                if (existingCard.AssignedAmount < objTransactionRequest.TotalAmount && isBalanceValidationRequired && existingCard.AssignedAmount == 0)
                                                {
                                                    objResult = CreateErrorResponseGiftCard(GiftCardResource.InsufficientBalanceAvailable + existingCard.AssignedAmount);
                                                    return objResult;
                                                }
                                                else
                                                {
                                                    // ToLower runs on MerchantType, so a null merchant
                                                    // type throws and ends in the catch below. Both arms
                                                    // of IsTipPartialAdjusted subtract only TotalAmount,
                                                    // so the tip is not taken from the balance. For
                                                    // example, a balance of 50 and a total of 30 leave
                                                    // 20.
                                                    if (objTransactionRequest.MerchantType.ToLower().Equals("restaurant") && objTransactionRequest.IsTip)
                                                    {

                                                        //Condition will met if TIP Amount is not Calculated
                                                        if (objTransactionRequest.IsTipPartialAdjusted)
                                                            remainingBalance = Convert.ToDecimal(existingCard.AssignedAmount) - Convert.ToDecimal(objTransactionRequest.TotalAmount);
                                                        else
                                                            remainingBalance = Convert.ToDecimal(existingCard.AssignedAmount) - Convert.ToDecimal(objTransactionRequest.TotalAmount);

                                                        objSuccessResponseClass.ApprovedAmount = Convert.ToDecimal(objTransactionRequest.TotalAmount);
                                                    }
                                                        
                                                    else
                                                    {
                                                        // Same subtraction as above. Here the tip on the
                                                        // request is also set to zero, so the transaction
                                                        // row and the response both report a tip of 0.
                                                        remainingBalance = Convert.ToDecimal(existingCard.AssignedAmount) - Convert.ToDecimal(objTransactionRequest.TotalAmount);
                                                        
                                                        objTransactionRequest.TipAmount = 0;
                                                        objSuccessResponseClass.ApprovedAmount = Convert.ToDecimal(objTransactionRequest.TotalAmount);
                                                    }
                                                     
                                                }
                                            }


                                            // Sets RemainingBalance.
                                            existingCard.AssignedAmount = remainingBalance;
                                            // The new balance is stored here, before the
                                            // offer-message check below. The early returns in that
                                            // check therefore keep the debit but insert no
                                            // transaction row.
                                            dataContextEntities.SaveChanges();

                                            // Check Merchant Specific Item Exist OR Not. 
                                            if (objTransactionRequest.ApprovedOrDeclinedMessage == "Offer has Already Redeemed." || objTransactionRequest.ApprovedOrDeclinedMessage == "Offer is Not Available." || objTransactionRequest.ApprovedOrDeclinedMessage == "Invalid Gift Card.")
                                            {
                                                // Matches the request's ApprovedOrDeclinedMessage
                                                // against three exact strings, with the same case.
                                                // On a match, that text comes back as the error
                                                // message.
                                                objResult = CreateErrorResponseGiftCard(objTransactionRequest.ApprovedOrDeclinedMessage);
                                                return objResult;
                                            }
                                            else
                                            {



                                                // TransactionAmount comes from the request's
                                                // TransactionAmount, while Total comes from
                                                // TotalAmount. LeftBalance is the balance just
                                                // saved, and the row gets both local and UTC times.
                                                // liMerchAccnumber must have at least one entry. If
                                                // it is empty, the indexer throws and the catch
                                                // returns the NotAssociatedMerchant error after the
                                                // balance save.
                                                GiftCardTransactionInfo info = new GiftCardTransactionInfo
                                                {
                                                    TransactionAmount = Convert.ToDouble(objTransactionRequest.TransactionAmount),
                                                    MerchantID = objTransactionRequest.MID,
                                                    CardNumber = objTransactionRequest.CardNumber,
                                                    TransactionDateTime = DateTime.Now,
                                                    GiftCardMerchantAccNumber = liMerchAccnumber[0],
                                                    TransactionType = TransactionType.Debit.ToString(),
                                                    TerminalID = objTransactionRequest.TID,
                                                    LeftBalance = Convert.ToDouble(remainingBalance),
                                                    MerchantType = objTransactionRequest.MerchantType,
                                                    ServiceTax = Convert.ToDouble(objTransactionRequest.CalculatedServiceTax),
                                                    MunicipalTax = Convert.ToDouble(objTransactionRequest.CalculatedMunicipalTax),
                                                    SaleTax = Convert.ToDouble(objTransactionRequest.CalculatedSaleTax),
                                                    Total = Convert.ToDouble(objTransactionRequest.TotalAmount),
                                                    TaxCalculationType = objTransactionRequest.ManualTaxType,
                                                    MunicipalTaxPercent = objTransactionRequest.MunicipalTaxPercent,
                                                    StateTaxPercent = objTransactionRequest.StateTaxPercent,
                                                    ServiceTaxPercent = objTransactionRequest.ServiceTaxPercent,
                                                    GiftCardTransactionType = existingCard.TransactionType,

                                                    TipAmount = Convert.ToDouble(objTransactionRequest.TipAmount),
                                                    ServerId = objTransactionRequest.ServerId,
                                                    //Restaurant specific
                                                    Controlnumber = objTransactionRequest.IVULottoNumber,
                                                    UserId = objTransactionRequest.UserID,FoodTransactionAmount = objTransactionRequest.FoodTransactionAmount,
                                                    //retail specific
                                                    ReducedStateTax = objTransactionRequest.ReducedStateTax,
                                                    SystemTrace = systemTrace,
                                                    DeviceType = objTransactionRequest.DeviceType,
                                                    UTCTransactionDateTime = DateTime.UtcNow,
                                                    EmployeeId=objTransactionRequest.EmployeeId.GetValueOrDefault(),
                                                    CardEntryMode = objTransactionRequest.CardEntryMode,
                                                };
                                                dataContextEntities.GiftCardTransactionInfo.Add(info);
                                                dataContextEntities.SaveChanges();
                                                // TransactionID is read only after SaveChanges,
                                                // which is when Entity Framework fills
                                                // store-generated keys on the added entity.
                                                var transactionId = info.TransactionID;
                                                // Reports the card's balance after the debit, not
                                                // the balance before it.
                                                objSuccessResponseClass.AssignedAmount = Convert.ToDecimal(existingCard.AssignedAmount);
                                                objSuccessResponseClass.TransactionAmount = Convert.ToDecimal(objTransactionRequest.TransactionAmount);
                                                objSuccessResponseClass.TotalAmount = objTransactionRequest.TotalAmount;
                                                // Type 2 marks this success response. ResetGiftCard
                                                // sends 3, which tells the two success responses
                                                // apart.
                                                objSuccessResponseClass.Type = 2;


                                                objSuccessResponseClass.MunicipalTax = objTransactionRequest.CalculatedMunicipalTax;
                                                objSuccessResponseClass.StateTax = objTransactionRequest.CalculatedSaleTax;
                                                objSuccessResponseClass.ServiceTax = objTransactionRequest.CalculatedServiceTax;
                                                objSuccessResponseClass.MerchantType = objTransactionRequest.MerchantType;
                                                objSuccessResponseClass.Transactiontype = existingCard.TransactionType;
                                                objSuccessResponseClass.TipAmount = objTransactionRequest.TipAmount;
                                                objSuccessResponseClass.IsTip = objTransactionRequest.IsTip;
                                                objSuccessResponseClass.ServerId = objTransactionRequest.ServerId;
                                                objSuccessResponseClass.IVULottoNumber = objTransactionRequest.IVULottoNumber;
                                                objSuccessResponseClass.Systemtrace = systemTrace;
                                                objSuccessResponseClass.ReducedStateTax = objTransactionRequest.ReducedStateTax;
                                                objSuccessResponseClass.FoodTransactionAmount = objTransactionRequest.FoodTransactionAmount;
                                                objSuccessResponseClass.TransactionId = transactionId;
                                                // AmountToPaid comes from the request's
                                                // AmountAfterDiscount. RemainingPaidAmount is set
                                                // only on the partial-payment branch.
                                                objSuccessResponseClass.AmountToPaid = Convert.ToDecimal(objTransactionRequest.AmountAfterDiscount);
                                                objResult = CreateSuccessResponseGiftCard(objSuccessResponseClass);

                                            }

                                        }
                                    }

                                }


                            }// if card rejected ends.
                        }
                        else
                        {
                            // The card exists, but neither the merchant table nor the data-layer
                            // check links it to this merchant.
                            objResult = CreateErrorResponseGiftCard(GiftCardResource.NotAssociatedMerchant);
                        }
                    }
                    else
                    {
                        // No card has the given number.
                        objResult = CreateErrorResponseGiftCard(GiftCardResource.InvalidCardDetails);
                    }
                }
                // database End.
            }
            // Try End.
            catch (Exception ex)
            {
                // Every exception gives the same NotAssociatedMerchant message as a real merchant
                // mismatch, so only the log shows what failed.
                objResult = CreateErrorResponseGiftCard(GiftCardResource.NotAssociatedMerchant);
                WriteLog("Error In GiftCardPromotionalBalance Method" + ex);
            }

            return objResult;
        }

        #endregion GiftCard_RedeemCardBalance

        #region GiftCard_Reset

        /// <summary>
        /// Used to Reset Giftcard.
        /// </summary>
        /// <param name="objTransactionRequest">The object transaction request.</param>
        /// <returns></returns>
        private static object ResetGiftCard(TransactionRequest objTransactionRequest)
        {

            // The trace text holds only the two labels and line breaks, as in the redeem path.
            string functionCode = MethodBase.GetCurrentMethod().Name;
            StringBuilder functionInput = new StringBuilder();
            functionInput.Append("Request : ");
            functionInput.Append(Environment.NewLine);
            functionInput.Append("functionCode : ");
            functionInput.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(functionCode, functionInput.ToString());
            SuccessResponseClass objSuccessResponseClass = new SuccessResponseClass();
            object objResult = null;
            try
            {
                using (GiftCardDataContextEntities dataContextEntities = new GiftCardDataContextEntities())
                {
                    GiftCard existingCard = new GiftCard();
                    // A QR-code request finds the card by number alone. Otherwise a positive
                    // CardCVV must also match GiftCardPin, and a CVV of zero or less falls back to
                    // a lookup by number only.
                    if (objTransactionRequest.IsQRCode)
                    {
                        existingCard = dataContextEntities.GiftCard.Where(x => x.GiftCardNumber == objTransactionRequest.CardNumber).FirstOrDefault();
                    }
                    else
                    {
                        if (objTransactionRequest.CardCVV > 0)
                        {
                            existingCard = dataContextEntities.GiftCard.Where(x => x.GiftCardNumber == objTransactionRequest.CardNumber && x.GiftCardPin == objTransactionRequest.CardCVV).FirstOrDefault();
                        }
                        else
                        {
                            existingCard = dataContextEntities.GiftCard.Where(x => x.GiftCardNumber == objTransactionRequest.CardNumber).FirstOrDefault();
                        }
                    }

                    if (!Equals(existingCard, null))
                    {

                        // Same merchant link check as in redeem, minus the account-number list,
                        // which reset does not need.
                        var lstMerchIds = dataContextEntities.GiftCardMerchants.Where(x => x.MerchantId == objTransactionRequest.MID).Select(x => x.AccountId).ToList();
                        var CardAccountNumber = existingCard.AccountId;
                        var isValidMerchContainAccId = lstMerchIds.Any(x => x.Equals(CardAccountNumber));
                        if (!isValidMerchContainAccId)
                        {
                            DLTransaction objdl = new DLTransaction();
                            var isValidAcc = objdl.IsValidMerchantForGiftCard(objTransactionRequest.CardNumber, objTransactionRequest.MID);
                            if (isValidAcc)
                            {
                                isValidMerchContainAccId = true;
                            }

                        }
                        if (isValidMerchContainAccId)
                        {
                            // A rejected or inactive card is refused and not changed.
                            if (Convert.ToBoolean(existingCard.IsRejected))
                            {
                                objResult = CreateErrorResponseGiftCard(GiftCardResource.CardRejectedMsg);
                            }
                            else
                            {
                                // Check Giftcard IS Active OR NOT
                                if (!Convert.ToBoolean(existingCard.IsActive))
                                {
                                    objResult = CreateErrorResponseGiftCard(GiftCardResource.CardNotActiveMsg);
                                }
                                else
                                {
                                    // Clearing TransactionType and setting the balance to zero
                                    // makes RedeemGiftCardBalance answer with CardResetMessage for
                                    // this card. Both changes are saved together in one
                                    // SaveChanges.
                                    existingCard.TransactionType = null;
                                    existingCard.AssignedAmount = 0;
                                    dataContextEntities.SaveChanges();
                                    // Type 3 marks a reset response, and the merchant type is sent
                                    // as an empty string.
                                    objSuccessResponseClass.Type = 3;
                                    objSuccessResponseClass.MerchantType = string.Empty;
                                    objResult = CreateSuccessResponseGiftCard(objSuccessResponseClass);
                                }
                            }
                        }
                        else
                        {
                            objResult = CreateErrorResponseGiftCard(GiftCardResource.NotAssociatedMerchant);
                        }

                    }
                    else
                    {
                        objResult = CreateErrorResponseGiftCard(GiftCardResource.InvalidCardDetails);
                    }

                }
            }
            // Try End.
            catch (Exception ex)
            {
                // Any exception becomes the NotAssociatedMerchant error and is logged, the same as
                // in redeem.
                objResult = CreateErrorResponseGiftCard(GiftCardResource.NotAssociatedMerchant);
                WriteLog("Error In GiftCardPromotionalBalance Method" + ex);
            }
            return objResult;
        }

        #endregion GiftCard_Reset

    }
}
