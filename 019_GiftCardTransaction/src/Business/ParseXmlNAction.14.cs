/*
 * Resolves the merchant user whose tax settings apply to a transaction, checks whether a gift card
 * number is on file, decodes Base64 text, and redeems gift card balance while recording the debit.
 * checkUserExist builds a UserDetailsModel. RedeemGiftCardBalancePartialy reads that model's tax
 * flags and rates, so the caller resolves the user first and passes it in. The redeem path
 * advances the user's system trace counter, finds the card, checks that the merchant may use it,
 * and takes the charge off the balance up to what remains. It then splits taxes out of the charged
 * amount and saves a transaction row, plus a payment row for invoices. Each data method opens its
 * own GiftCardDataContextEntities and disposes it before returning.
 */
using GiftCardTransaction.DAL;
using GiftCardTransaction.Entities;
using GiftCardTransaction.Model;
using ParadigmGateway.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;

namespace GiftCardTransaction.Business
{
    public partial class ParseXmlNAction
    {
        /// <summary>
        /// Returns the user record and tax settings used for a transaction. Merchants flagged
        /// isBelviriaMerchant first look for a separately added GiftCardUser row. If there is none,
        /// a sub-user is mapped to its parent user before the industry-specific stored procedure
        /// runs. Other merchants go through usp_GetGiftCardUserDetails with every tax setting off.
        /// </summary>
        public UserDetailsModel checkUserExist(bool isBelviriaMerchant, string merchantId, string merchantType, int userId, bool IsPFAC)
        {

            UserDetailsModel objUser = new UserDetailsModel();
            using (GiftCardDataContextEntities objGiftCardEntity = new GiftCardDataContextEntities())
            {
                if (isBelviriaMerchant)
                {
                    //fetch information from GiftcardUser table if seperately added
                    //otherwise fetch from normal table
                    GiftCardUser objGiftCardUser = objGiftCardEntity.GiftCardUser.Where(giftcard => giftcard.MID == merchantId && giftcard.userid == userId).FirstOrDefault();
                    // A dedicated GiftCardUser row wins over the stored procedure, and it carries
                    // no tax settings, so every rate is zero and auto calculation is off.
                    if (objGiftCardUser != null)
                    {
                        objUser = new UserDetailsModel
                        {
                            userid = objGiftCardUser.userid,
                            Merchantname = objGiftCardUser.Merchantname,
                            MID = objGiftCardUser.MID,
                            IsTaxesEnables = false,
                            IsServiceTax = false,
                            ServiceTax = 0,
                            SaleTax = 0,
                            MunicipalTaxs = 0,
                            IsTaxAutoCalculate = false
                        };
                    }
                    else
                    {
                        // A sub-user is known by SubUserId under its parent merchant. Its parent's
                        // user id is used for the procedure call, so the tax settings come from
                        // the parent account.
                        var subuserdetail = objGiftCardEntity.MobileUserDetails.Where(x => x.SubUserId == userId && x.Parent_MerchantId == merchantId).FirstOrDefault();
                        if (subuserdetail != null)
                        {
                            // userId is replaced only when the parent User row exists; otherwise
                            // the sub-user's own id is passed on unchanged.
                            var user = objGiftCardEntity.User.Where(x => x.UserId == subuserdetail.Parent_UserId).FirstOrDefault();
                            if (user != null)
                                userId = user.UserId;
                        }
                        objUser = (from x in objGiftCardEntity.GetBelviriaUserDetailByIndustry(merchantType, merchantId, userId, IsPFAC) select new UserDetailsModel { userid = x.userid, Merchantname = x.Merchantname, MID = x.MID, IsTaxesEnables = Convert.ToBoolean(x.IsTaxesEnables), IsServiceTax = x.IsServiceTax, ServiceTax = Convert.ToDouble(x.ServiceTax), SaleTax = Convert.ToDouble(x.SaleTax), MunicipalTaxs = Convert.ToDouble(x.MunicipalTaxs), ReducedStateTax = x.ReducedStateTax, IsTaxAutoCalculate = x.IsTaxAutoCalculate }).FirstOrDefault();
                    }
                }
                else
                {
                    // MID comes from the merchantId argument rather than the procedure result. All
                    // tax fields are fixed off, and the result is null when no row comes back.
                    objUser = (from x in objGiftCardEntity.usp_GetGiftCardUserDetails(merchantId, merchantType) select new UserDetailsModel { userid = x.userid, MID = merchantId, IsTaxesEnables = false, IsServiceTax = false, ServiceTax = 0, SaleTax = 0, MunicipalTaxs = 0, IsTaxAutoCalculate = false }).FirstOrDefault();
                }
            }
            // The empty model created at the top is replaced on every path, so callers get null
            // whenever either stored procedure returns no row.
            return objUser;

        }

        /// <summary>
        /// Returns percentage of amount, rounded to cents with halves going away from zero. For
        /// example, amount 1.25 at 10 gives 0.125, which becomes 0.13, where banker's rounding
        /// would give 0.12.
        /// </summary>
        private static decimal CalculateTaxes(decimal amount, decimal percentage)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            StringBuilder sbInput = new StringBuilder();
            sbInput.Append("amount : ");
            sbInput.Append(amount);
            sbInput.Append(Environment.NewLine);
            sbInput.Append("percentage : ");
            sbInput.Append(percentage);
            sbInput.Append(Environment.NewLine);
            // The start trace records both inputs, and the end trace is written only when the
            // calculation succeeds.
            GenericHandler.CreateFunctionStartTrace(methodName, sbInput.ToString());
            decimal taxAmount = 0.00m;
            try
            {
                // Multiplying before dividing keeps full decimal precision until the single
                // rounding step that follows.
                taxAmount = Convert.ToDecimal((percentage * amount) / 100);
                taxAmount = Math.Round(taxAmount, 2, MidpointRounding.AwayFromZero);

                GenericHandler.CreateFunctionEndTrace(methodName);
            }
            catch (Exception ex)
            {
                // On any failure the collected trace is written out and cleared before the
                // exception is logged, and the method returns 0.
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
            }
            return taxAmount;
        }


        /// <summary>
        /// Reports whether any GiftCard row has exactly this number. The PIN, active state and
        /// balance are not checked.
        /// </summary>
        public static bool IsExistCardNumber(string cardNumber)
        {
            GiftCard objGiftCard;
            try
            {
                using (GiftCardDataContextEntities objDataContext = new GiftCardDataContextEntities())
                {
                    objGiftCard = objDataContext.GiftCard.Where(giftcard => giftcard.GiftCardNumber == cardNumber).FirstOrDefault();
                    if (!object.Equals(objGiftCard, null))
                    {
                        return true;
                    }
                    else
                    { return false; }
                }
            }
            catch
            {
                // Any exception, including a database failure, is reported as false, so false does
                // not prove the number is absent.
                return false;
            }
        }


        /// <summary>
        /// Decodes a Base64 string into text.
        /// </summary>
        public string ConvertFromBase64ToString(string encodedData)
        {
            // Convert.FromBase64String throws on null input or on text that is not valid Base64,
            // and nothing here catches it.
            var base64EncodedBytes = Convert.FromBase64String(encodedData);
            // The bytes are read as UTF-8; byte sequences that are not valid UTF-8 become
            // replacement characters instead of raising an error.
            return System.Text.Encoding.UTF8.GetString(base64EncodedBytes);
        }

        /// <summary>
        /// This method redeems balance on gift card.
        /// </summary>
        /// <param name="objTransactionRequest"></param>
        /// <returns></returns>
        private static object RedeemGiftCardBalancePartialy(TransactionRequest objTransactionRequest, UserDetailsModel objUser)
        {
            // The result is whatever CreateSuccessResponseGiftCard or CreateErrorResponseGiftCard
            // builds. It stays null when the card is not found, when the merchant has no right to
            // the card, or when any exception occurs.
            string methodName = MethodBase.GetCurrentMethod().Name;
            StringBuilder sbInput = new StringBuilder();
            sbInput.Append("Request : ");
            sbInput.Append(Environment.NewLine);
            sbInput.Append("functionCode : ");
            sbInput.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(methodName, sbInput.ToString());
            SuccessResponseClass _successResponseClass = new SuccessResponseClass();

            object objResponse = null;
            try
            {
                decimal leftBalance = 0.00m;
                using (GiftCardDataContextEntities objDataContext = new GiftCardDataContextEntities())
                {
                    GiftCard objGiftCard = new GiftCard();
                    int userId = objTransactionRequest.UserID;
                    int systemtrace = 0;
                    User user = objDataContext.User.Where(x => x.UserId == userId).FirstOrDefault();
                    if (user != null)
                    {
                        // The counter wraps after six digits. A value of 999999 becomes 1000000 on
                        // this call, and on the next call it resets to 0 and then becomes 1.
                        if (user.SystemTrace > 999999)
                        {
                            user.SystemTrace = 0;
                        }
                        user.SystemTrace = user.SystemTrace + 1;
                        // The new trace number is saved at once, before the card is looked up, so
                        // it is used up even when the redeem later fails or returns null. A
                        // missing User row leaves systemtrace at 0.
                        objDataContext.SaveChanges(); systemtrace = user.SystemTrace;
                    }

                    // A QR code request finds the card by number alone, with no PIN check.
                    if (objTransactionRequest.IsQRCode)
                    {
                        objGiftCard = objDataContext.GiftCard.Where(x => x.GiftCardNumber == objTransactionRequest.CardNumber).FirstOrDefault();
                    }
                    else
                    {
                        objGiftCard = objDataContext.GiftCard.Where(x => x.GiftCardNumber == objTransactionRequest.CardNumber && x.GiftCardPin == objTransactionRequest.CardCVV).FirstOrDefault();
                        // When the PIN match fails and CardCVV is 0, a card that has no PIN stored
                        // is accepted instead.
                        if (object.Equals(objGiftCard, null) && objTransactionRequest.CardCVV == 0)
                        {
                            objGiftCard = objDataContext.GiftCard.Where(x => x.GiftCardNumber == objTransactionRequest.CardNumber && x.GiftCardPin == null).FirstOrDefault();
                        }
                    }
                    if (!object.Equals(objGiftCard, null))
                    {
                        // These are the account ids the requesting merchant is linked to. The
                        // card's account numbers are collected for the GiftCardMerchantAccNumber
                        // field of the transaction row.
                        List<int> lstMerchantAccountID = objDataContext.GiftCardMerchants.Where(x => x.MerchantId == objTransactionRequest.MID).Select(x => x.AccountId).ToList();
                        int? cardAccountNumber = objGiftCard.AccountId;
                        List<string> lstCardAccountNumber = objDataContext.GiftCardMerchantAccount.Where(x => x.AccountId == cardAccountNumber).Select(x => x.AccountNumber).ToList();

                        // int.Equals(object) compares against the boxed nullable value, so a card
                        // with a null AccountId never matches here.
                        bool otherAccount = lstMerchantAccountID.Any(x => x.Equals(cardAccountNumber));
                        if (!otherAccount)
                        {
                            //check if card is assigned to another account but registered to current account(10000/10001)
                            DLTransaction dLTrans = new DLTransaction();
                            // A card outside the merchant's accounts can still be accepted when
                            // IsValidMerchantForGiftCard confirms it for this MID.
                            bool IsValidAccount = dLTrans.IsValidMerchantForGiftCard(objTransactionRequest.CardNumber, objTransactionRequest.MID);
                            if (IsValidAccount)
                                otherAccount = true;
                        }
                        // These messages are passed straight back as an error before any account
                        // or card state check, but only when a card was found.
                        if (objTransactionRequest.ApprovedOrDeclinedMessage == "Offer has Already Redeemed." || objTransactionRequest.ApprovedOrDeclinedMessage == "Offer is Not Available." || objTransactionRequest.ApprovedOrDeclinedMessage == "Invalid Gift Card.")
                        {
                            objResponse = CreateErrorResponseGiftCard(objTransactionRequest.ApprovedOrDeclinedMessage);
                            return objResponse;
                        }
                        // When the merchant may not use the card, no response is built and the
                        // method returns null.
                        if (otherAccount)
                        {
                            // The checks run in order: rejected, then inactive, then a card with
                            // no TransactionType. The first match decides the error message.
                            if (Convert.ToBoolean(objGiftCard.IsRejected))
                            {
                                objResponse = CreateErrorResponseGiftCard(GiftCardResource.CardRejectedMsg);
                            }
                            else if (!Convert.ToBoolean(objGiftCard.IsActive))
                            {
                                objResponse = CreateErrorResponseGiftCard(GiftCardResource.CardNotActiveMsg);
                            }
                            else if (object.Equals(objGiftCard.TransactionType, null))
                            {
                                objResponse = CreateErrorResponseGiftCard(GiftCardResource.CardResetMessage);
                            }
                            else
                            {
                                // The tip is added to the charge, so the amount taken from the
                                // card covers both.
                                objTransactionRequest.TotalAmount = Convert.ToDecimal(objTransactionRequest.TransactionAmount) + objTransactionRequest.TipAmount;
                                // When the balance is short, the card is emptied and the shortfall
                                // is reported. For example, balance 30 with amount 40 and tip 5
                                // gives a total of 45, RemainingPaidAmount 15, TransactionAmount
                                // 30, and a card balance of 0.
                                if ((objGiftCard.AssignedAmount < objTransactionRequest.TotalAmount) || objTransactionRequest.TotalAmount < 0)
                                {
                                    leftBalance = 0.00m;
                                    _successResponseClass.RemainingPaidAmount = Convert.ToDecimal(objTransactionRequest.TotalAmount) - Convert.ToDecimal(objGiftCard.AssignedAmount);
                                    objTransactionRequest.TransactionAmount = Convert.ToDouble(objGiftCard.AssignedAmount);
                                    objGiftCard.AssignedAmount = leftBalance;

                                }
                                else
                                {
                                    // A balance of 100 with a total of 45 leaves 55 on the card
                                    // and nothing for the customer to pay elsewhere.
                                    leftBalance = Convert.ToDecimal(objGiftCard.AssignedAmount) - Convert.ToDecimal(objTransactionRequest.TotalAmount);
                                    _successResponseClass.RemainingPaidAmount = 0.00m;
                                    //update the card balance amount in giftcardnumber table
                                    objGiftCard.AssignedAmount = leftBalance;
                                }
                                decimal statetaxAmount = 0.00m;
                                decimal municipalAmount = 0.00m;
                                decimal salestax = 0.000m;
                                decimal municipalTax = 0.000m;
                                decimal serviceAmount = 0.00m;
                                decimal serviceTax = 0.000m;
                                decimal ReducedTaxAmount;
                                decimal ReduceStatetaxAmount = 0.00m;
                                decimal subtotalAmount = 0.00m;

                                // Without auto calculation the whole transaction amount counts as
                                // the net amount, and every calculated tax stays 0.
                                ReducedTaxAmount = Convert.ToDecimal(objTransactionRequest.TransactionAmount);
                                //if tax autocalculation is enabled then calculate tax amount based on tax calculation
                                bool? IsTaxAutoCalculate = (objUser.IsTaxAutoCalculate == null) ? false : objUser.IsTaxAutoCalculate;
                                if (Convert.ToBoolean(IsTaxAutoCalculate) && objTransactionRequest.IsTaxesEnabled)
                                {
                                    // In this branch the total is reset to the transaction amount,
                                    // so a tip added above is no longer part of TotalAmount.
                                    objTransactionRequest.TotalAmount = Convert.ToDecimal(objTransactionRequest.TransactionAmount);
                                    // The tax-inclusive total is divided back to a net amount. The
                                    // divisor is 1 plus the municipal and local service rates over
                                    // 100. For example, a total of 110 with a municipal rate of 10
                                    // gives a net of 100 and a municipal tax of 10.00.
                                    ReducedTaxAmount = Convert.ToDecimal(Math.Round(Convert.ToDouble(objTransactionRequest.TotalAmount) / ((Convert.ToDouble(objUser.MunicipalTaxs) + Convert.ToDouble(serviceTax)) / 100 + 1), 2));
                                    municipalAmount = Math.Round(Convert.ToDecimal(objUser.MunicipalTaxs) * ReducedTaxAmount / 100, 2);
                                    serviceAmount = Math.Round(Convert.ToDecimal(serviceTax) * ReducedTaxAmount / 100, 2);
                                    salestax = Convert.ToDecimal(objUser.SaleTax);
                                    municipalTax = Convert.ToDecimal(objUser.MunicipalTaxs);
                                    serviceTax = Convert.ToDecimal(objUser.ServiceTax);
                                    // The food portion is also stripped of the reduced state rate;
                                    // for example, 107 at a rate of 7 becomes 100. It is written
                                    // back into the request before the two ReturnTax calls, which
                                    // read the request.
                                    var subtotalAmount1 = Math.Round(objTransactionRequest.FoodTransactionAmount / ((objUser.ReducedStateTax / 100) + 1), 2, MidpointRounding.AwayFromZero);
                                    objTransactionRequest.FoodTransactionAmount = subtotalAmount1;
                                    ElvaDor.Utility.StateTaxModel StateTaxResponse = ElvaDor.Utility.ReturnTax.GetStateTax(objTransactionRequest, objUser, Convert.ToDouble(ReducedTaxAmount));
                                    statetaxAmount = Convert.ToDecimal(Math.Round(StateTaxResponse.salesTaxAmount, 2, MidpointRounding.AwayFromZero));
                                    ElvaDor.Utility.ReduceTaxModel ReduceStateTaxResponse = ElvaDor.Utility.ReturnTax.GetReduceTax(objTransactionRequest, objUser);

                                    objTransactionRequest.ReducedStateTax = Math.Round(Convert.ToDecimal(ReduceStateTaxResponse.reducedTaxAmount), 2, MidpointRounding.AwayFromZero);
                                    ReduceStatetaxAmount = objTransactionRequest.ReducedStateTax;
                                    // Both state tax amounts are removed from the net figure as
                                    // well, leaving the amount before all taxes.
                                    ReducedTaxAmount = Convert.ToDecimal(ReducedTaxAmount) - (statetaxAmount + ReduceStatetaxAmount);
                                    // Because ReducedTaxAmount is now the pre-tax amount,
                                    // subtotalAmount is really the total tax removed. It is stored
                                    // as TaxAmount on the invoice payment row.
                                    subtotalAmount = objTransactionRequest.TotalAmount - (ReducedTaxAmount);
                                }

                                // The request now carries the net amount and the calculated taxes
                                // that the transaction row and the response both read.
                                objTransactionRequest.TransactionAmount = Convert.ToDouble(ReducedTaxAmount);
                                objTransactionRequest.CalculatedServiceTax = serviceAmount;
                                objTransactionRequest.CalculatedMunicipalTax = municipalAmount;
                                objTransactionRequest.CalculatedSaleTax = statetaxAmount;
                                objTransactionRequest.ReducedStateTax = ReduceStatetaxAmount;

                                GiftCardTransactionInfo objGiftCardTransactionInfo = new GiftCardTransactionInfo
                                {
                                    TransactionAmount = Convert.ToDouble(objTransactionRequest.TransactionAmount),
                                    MerchantID = objTransactionRequest.MID,
                                    CardNumber = objTransactionRequest.CardNumber,
                                    TransactionDateTime = DateTime.Now,
                                    GiftCardMerchantAccNumber = lstCardAccountNumber[0],
                                    TransactionType = TransactionType.Debit.ToString(),
                                    TerminalID = objTransactionRequest.TID,
                                    LeftBalance = Convert.ToDouble(leftBalance),
                                    MerchantType = objTransactionRequest.MerchantType,
                                    ServiceTax = Convert.ToDouble(objTransactionRequest.CalculatedServiceTax),
                                    MunicipalTax = Convert.ToDouble(objTransactionRequest.CalculatedMunicipalTax),
                                    SaleTax = Convert.ToDouble(objTransactionRequest.CalculatedSaleTax),
                                    Total = Convert.ToDouble(objTransactionRequest.TotalAmount),
                                    TaxCalculationType = objTransactionRequest.ManualTaxType,
                                    MunicipalTaxPercent = objTransactionRequest.MunicipalTaxPercent,
                                    StateTaxPercent = objTransactionRequest.StateTaxPercent,
                                    ServiceTaxPercent = objTransactionRequest.ServiceTaxPercent,
                                    GiftCardTransactionType = objGiftCard.TransactionType,
                                    TipAmount = Convert.ToDouble(objTransactionRequest.TipAmount),
                                    ServerId = objTransactionRequest.ServerId,
                                    Controlnumber = objTransactionRequest.IVULottoNumber,
                                    UserId = objTransactionRequest.UserID,
                                    EmployeeId = objTransactionRequest.EmployeeId ?? 0,
                                    FoodTransactionAmount = objTransactionRequest.FoodTransactionAmount,
                                    ReducedStateTax = objTransactionRequest.ReducedStateTax,
                                    SystemTrace = systemtrace,
                                    DeviceType = objTransactionRequest.DeviceType,
                                    UTCTransactionDateTime = DateTime.UtcNow,
                                };
                                objDataContext.GiftCardTransactionInfo.Add(objGiftCardTransactionInfo);
                                // This single save inserts the transaction row and also writes the
                                // card's new AssignedAmount, because the card entity is tracked by
                                // the same context. It also fills in the generated TransactionID
                                // read next.
                                objDataContext.SaveChanges();
                                int transactionId = objGiftCardTransactionInfo.TransactionID;
                                // Only invoice payments get a MobilePaymentDetail row linked to
                                // the new transaction.
                                if (!string.IsNullOrEmpty(objTransactionRequest.InvoiceNumber))
                                {
                                    var objInvoiceDetails = objDataContext.InvoiceDetails.Where(x => x.InvoiceNumber == objTransactionRequest.InvoiceNumber).FirstOrDefault();
                                    MobilePaymentDetail objMobilePaymentDetail = new MobilePaymentDetail
                                    {
                                        OrderNumber = objTransactionRequest.InvoiceNumber,
                                        GiftCardTransactionInfoId = transactionId,
                                        TenderType = "GiftCard",
                                        PaidAmount = Convert.ToDecimal(objTransactionRequest.TransactionAmount),
                                        CreatedDate = DateTime.Now,
                                        CreatedOn = objTransactionRequest.UserID,
                                        InvoiceDetailsId = objInvoiceDetails.Id,
                                        AmountTender = Convert.ToDouble(objTransactionRequest.TotalAmount),
                                        AmountChanges = Convert.ToDouble(objTransactionRequest.TransactionAmount),
                                        PaymentMode = "GiftCard",
                                        PaymentStatus = "Sucess",
                                        TaxAmount = Convert.ToDouble(subtotalAmount),
                                        TipAmount = Convert.ToDouble(objTransactionRequest.TipAmount),

                                    };
                                    objDataContext.MobilePaymentDetail.Add(objMobilePaymentDetail);
                                    // The invoice's PaidAmount accumulates across tenders, so
                                    // several gift card payments on one invoice add up.
                                    objInvoiceDetails.PaidAmount = objInvoiceDetails.PaidAmount + objMobilePaymentDetail.PaidAmount;
                                    // The payment row is saved after the transaction row. A
                                    // failure here returns null even though the debit and the new
                                    // balance are already stored.
                                    objDataContext.SaveChanges();
                                }
                                _successResponseClass.AmountToPaid = Convert.ToDecimal(objTransactionRequest.AmountAfterDiscount);
                                _successResponseClass.AssignedAmount = Convert.ToDecimal(objGiftCard.AssignedAmount);
                                _successResponseClass.TransactionAmount = Convert.ToDecimal(objTransactionRequest.TransactionAmount);
                                _successResponseClass.TotalAmount = objTransactionRequest.TotalAmount;
                                // Type 2 marks the response as a gift card redeem.
                                _successResponseClass.Type = 2;
                                _successResponseClass.MunicipalTax = objTransactionRequest.CalculatedMunicipalTax;
                                _successResponseClass.StateTax = objTransactionRequest.CalculatedSaleTax;
                                _successResponseClass.ServiceTax = objTransactionRequest.CalculatedServiceTax;
                                _successResponseClass.MerchantType = objTransactionRequest.MerchantType;
                                _successResponseClass.Transactiontype = objGiftCard.TransactionType;
                                _successResponseClass.TipAmount = objTransactionRequest.TipAmount;
                                _successResponseClass.IsTip = objTransactionRequest.IsTip;
                                _successResponseClass.ServerId = objTransactionRequest.ServerId;
                                _successResponseClass.IVULottoNumber = objTransactionRequest.IVULottoNumber;
                                _successResponseClass.Systemtrace = systemtrace;
                                _successResponseClass.ReducedStateTax = objTransactionRequest.ReducedStateTax;
                                _successResponseClass.FoodTransactionAmount = objTransactionRequest.FoodTransactionAmount;


                                _successResponseClass.TransactionId = transactionId;
                                // TransactionId lets the caller refer back to the stored debit
                                // record.
                                objResponse = CreateSuccessResponseGiftCard(_successResponseClass);
                            }
                        }
                    }
                }

            }
            catch
            {
            }
            // Exceptions are swallowed by the empty catch, so failures reach the caller only as a
            // null response, and changes saved before the failure stay in the database.
            return objResponse;
        }
    }
}
