/*
 * Builds two gift-card responses from the database: a reprint of a stored debit as a tag-delimited
 * string, and a debit made by applying a gift card to an offer or ad purchase.
 * GetTranResponseDuplicate finds the user's latest transaction for a system trace and writes its
 * fields, each behind a ParadigmStaticValue tag, joined by the splitand separator.
 * GiftCardOfferAds works through a series of checks: merchant, user, card, weekday, date window,
 * merchant link and card state. It then lowers the card balance and records a Debit row. Each call
 * opens its own GiftCardDataContextEntities and disposes it before returning.
 */
using ParadigmGateway.Utility;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Configuration;
using GiftCardTransaction.Entities;
using GiftCardTransaction.TransactionEntities.Request_Response;
using GiftCardTransaction.DAL;
using GiftCardTransaction.TransactionEntities;
using GiftCardTransaction.Model;
namespace GiftCardTransaction.Business
{
    public partial class ParseXmlNAction
    {
        #region Create object global

        static object objcetlock = new object();
        /// <summary>
        /// One DLTransaction per ParseXmlNAction instance; GiftCardOfferAds creates its own local
        /// one rather than using this field.
        /// </summary>
        private DLTransaction dLTransaction = new DLTransaction();
        /// <summary>
        /// Read once for the whole type. Convert.ToBoolean yields false when the IsTraceEnabled
        /// setting is missing, and throws on text other than true or false.
        /// </summary>
        private static bool IsLogEnabled = Convert.ToBoolean(ConfigurationManager.AppSettings["IsTraceEnabled"]);
        /// <summary>
        /// Read once from the GiftCardLogDirectory app setting; it is null when the setting is
        /// absent.
        /// </summary>
        private static string LogDirectory = ConfigurationManager.AppSettings["GiftCardLogDirectory"];

        #endregion

        #region Duplicate Merchant copy & Get duplicate print

        /// <summary>
        /// this method use for Get online transaction response for print
        /// </summary>
        /// <param name="objTransactionRequest">transaction details holding the user and the system trace</param>
        /// <returns>formatted response string</returns>
        public string GetTranResponseDuplicate(TransactionDetails objTransactionRequest)
        {
            // The trace records the method name and the request's ToString text, so the start and
            // end traces can be paired.
            string MethodName = MethodBase.GetCurrentMethod().Name;
            StringBuilder sbInputPerameter = new StringBuilder();
            sbInputPerameter.Append("objTransField : ");
            sbInputPerameter.Append(objTransactionRequest);
            sbInputPerameter.Append(Environment.NewLine);

            GenericHandler.CreateFunctionStartTrace(MethodName, sbInputPerameter.ToString());
            string result = string.Empty;
            try
            {

                // Zero is the fallback; a SystemTrace of zero or less skips the lookup below and
                // leaves the result empty.
                int userId = 0, systemTrace = 0;

                userId = objTransactionRequest.UserId;
                systemTrace = objTransactionRequest.SystemTrace;
                using (var objContext = new GiftCardDataContextEntities())
                {
                    int TransactionID = 0;
                    String Address1 = string.Empty;
                    // The user row only feeds Address1. For example, address "12 Main & Elm" with
                    // zip "10001" becomes "12 Main   Elm (10001)", with the ampersand replaced by
                    // a space.
                    var userdetails = objContext.User.Where(x => x.UserId == userId).FirstOrDefault();
                    if (userdetails != null)
                    {
                        string addressString = (Convert.ToString(userdetails.Address.Replace('&', ' ')) + " (" + Convert.ToString(userdetails.MerchantZipCode) + ")");
                        Address1 = addressString;
                    }
                    // With no positive trace, nothing is queried and the method returns an empty
                    // string.
                    if (systemTrace > 0)
                    {
                        // Several rows can share a user and trace; ordering by TransactionDateTime
                        // descending picks the most recent one.
                        var transaction = objContext.GiftCardTransactionInfo.Where(T => T.UserId == userId && T.SystemTrace == systemTrace).OrderByDescending(T => T.TransactionDateTime).FirstOrDefault();

                        if (transaction != null)
                        {
                            TransactionID = transaction.TransactionID;
                        }

                        StringBuilder objStrBuilder = new StringBuilder();

                        // Only debit rows are reprinted; the type test ignores case, so "Debit" as
                        // written by GiftCardOfferAds matches.
                        if (transaction != null && transaction.TransactionType.ToLower() == "debit")
                        {

                            objStrBuilder.Append(ParadigmStaticValue.ResponseTag0);
                            objStrBuilder.Append(Convert.ToString("00"));
                            objStrBuilder.Append(ParadigmStaticValue.splitand.ToString());

                            objStrBuilder.Append(ParadigmStaticValue.ResponseTag1);
                            objStrBuilder.Append((ParadigmStaticValue.ReportQueryCompleted));
                            objStrBuilder.Append(ParadigmStaticValue.splitand.ToString());

                            objStrBuilder.Append(ParadigmStaticValue.ResponseTag2);
                            // Amounts use the "0.00" pattern, so a balance of 37.5 prints as
                            // "37.50".
                            objStrBuilder.Append(string.Format("{0:0.00}", transaction.LeftBalance));
                            objStrBuilder.Append(ParadigmStaticValue.splitand.ToString());

                            objStrBuilder.Append(ParadigmStaticValue.ResponseTag3);
                            objStrBuilder.Append(string.Format("{0:0.00}", transaction.TransactionAmount));
                            objStrBuilder.Append(ParadigmStaticValue.splitand.ToString());

                            objStrBuilder.Append(ParadigmStaticValue.ResponseTag4);
                            objStrBuilder.Append(string.Format("{0:0.00}", transaction.ServiceTax));
                            objStrBuilder.Append(ParadigmStaticValue.splitand.ToString());

                            objStrBuilder.Append(ParadigmStaticValue.ResponseTag5);
                            objStrBuilder.Append(string.Format("{0:0.00}", transaction.MunicipalTax));
                            objStrBuilder.Append(ParadigmStaticValue.splitand.ToString());

                            objStrBuilder.Append(ParadigmStaticValue.ResponseTag6);
                            objStrBuilder.Append(string.Format("{0:0.00}", transaction.SaleTax));
                            objStrBuilder.Append(ParadigmStaticValue.splitand.ToString());

                            objStrBuilder.Append(ParadigmStaticValue.ResponseTag7);
                            // Total is written here under tag 7 and again under tag 15 below.
                            objStrBuilder.Append(string.Format("{0:0.00}", transaction.Total));
                            objStrBuilder.Append(ParadigmStaticValue.splitand.ToString());

                            objStrBuilder.Append(ParadigmStaticValue.ResponseTag8);
                            objStrBuilder.Append(string.Format("{0:0.00}", transaction.TipAmount));
                            objStrBuilder.Append(ParadigmStaticValue.splitand.ToString());

                            objStrBuilder.Append(ParadigmStaticValue.ResponseTag9);
                            objStrBuilder.Append(transaction.ServerId);
                            objStrBuilder.Append(ParadigmStaticValue.splitand.ToString());

                            objStrBuilder.Append(ParadigmStaticValue.ResponseTag10);
                            // The control number is prefixed with ParadigmStaticValue.ControlPrint
                            // only when present; otherwise the field is left empty but the tag
                            // stays.
                            objStrBuilder.Append(string.IsNullOrEmpty(transaction.Controlnumber) ? "" : ParadigmStaticValue.ControlPrint + transaction.Controlnumber);
                            objStrBuilder.Append(ParadigmStaticValue.splitand.ToString());

                            objStrBuilder.Append(ParadigmStaticValue.ResponseTag11);
                            objStrBuilder.Append(transaction.SystemTrace);
                            objStrBuilder.Append(ParadigmStaticValue.splitand.ToString());

                            objStrBuilder.Append(ParadigmStaticValue.ResponseTag12);
                            objStrBuilder.Append(string.Format("{0:0.00}", transaction.ReducedStateTax));
                            objStrBuilder.Append(ParadigmStaticValue.splitand.ToString());


                            objStrBuilder.Append(ParadigmStaticValue.ResponseTag13);
                            objStrBuilder.Append(string.Format("{0:0.00}", transaction.FoodTransactionAmount));
                            objStrBuilder.Append(ParadigmStaticValue.splitand.ToString());

                            objStrBuilder.Append(ParadigmStaticValue.ResponseTag14);
                            // The database TransactionID of the row found above, not the system
                            // trace.
                            objStrBuilder.Append(TransactionID);
                            objStrBuilder.Append(ParadigmStaticValue.splitand.ToString());

                            objStrBuilder.Append(ParadigmStaticValue.ResponseTag15);
                            objStrBuilder.Append(string.Format("{0:0.00}", transaction.Total));
                            objStrBuilder.Append(ParadigmStaticValue.splitand.ToString());

                            objStrBuilder.Append(ParadigmStaticValue.ResponseTag16);
                            objStrBuilder.Append(transaction.TransactionDateTime);
                            objStrBuilder.Append(ParadigmStaticValue.splitand.ToString());
                            objStrBuilder.Append(ParadigmStaticValue.ResponseTag17);
                            // Only the last four characters of the stored card number are written.
                            objStrBuilder.Append(transaction.CardNumber.Substring(transaction.CardNumber.Length - 4));
                            objStrBuilder.Append(ParadigmStaticValue.splitand.ToString());
                            objStrBuilder.Append(ParadigmStaticValue.ResponseTag18);
                            objStrBuilder.Append(transaction.CardEntryMode);
                            objStrBuilder.Append(ParadigmStaticValue.splitand.ToString());

                            objStrBuilder.Append(ParadigmStaticValue.ResponseTag19);
                            // This final pair gets no trailing separator. It carries "P.S" only
                            // when the row has a control number, mirroring tag 10.
                            objStrBuilder.Append(string.IsNullOrEmpty(transaction.Controlnumber) ? "" : "P.S");
                        }

                        else
                        {

                            // A missing row and a non-debit row both get code "05" with the same
                            // message, and the method returns before the end trace.
                            result = ErrorFormatResponse("05", "Record is not available.");
                            return result;

                        }

                        result = objStrBuilder.ToString();
                    }
                    // This runs whether or not a trace was looked up. An empty result therefore
                    // still gets an end trace.
                    GenericHandler.CreateFunctionEndTrace(MethodName);
                }

            }
            catch (Exception ex)
            {
                // Any exception, including those thrown while building the string, is logged and
                // turned into a "05" response using the resource error text.
                ErrorLogging.LogError(ex);
                result = ErrorFormatResponse("05", GenericHandler.GetResourceValue(GiftCardResource.ErrorResponseMsg));
                return result;
            }

            return result;
        }
        /// <summary>
        /// Request and response are objects, not strings. Code "00" with Status "success" marks a
        /// completed debit or the date-window notice; every other outcome keeps the defaults set at
        /// the start.
        /// </summary>
        public GiftCardOfferAdsResponse GiftCardOfferAds(GiftCardOfferAdsRequest Request)
        {
            GiftCardOfferAdsResponse objGiftCardgenAds = new GiftCardOfferAdsResponse();
            try
            {
                // These failure defaults are what the caller gets whenever a branch ends without
                // setting them, for example an empty MerchantID or an unknown user.
                objGiftCardgenAds.Code = "01";
                objGiftCardgenAds.Status = "unsuccess";

                if (!string.IsNullOrEmpty(Request.MerchantID))
                {
                    using (var objContext = new GiftCardDataContextEntities())
                    {
                        var UserDetail = objContext.User.Where(x => x.UserId == Request.UserID).FirstOrDefault();
                        if (!object.Equals(UserDetail, null))
                        {
                            if (UserDetail.IsPFACId)
                            {
                                // For users flagged IsPFACId, the request's merchant is replaced
                                // by the user's CreditMerchantID before any later lookup uses it.
                                Request.MerchantID = UserDetail.CreditMerchantID;
                            }
                            bool IsBelviria = false;
                            // The merchant type comparison ignores case; "Belviria" and "BELVIRIA"
                            // both set the flag.
                            if (Request.MerchantType.ToLower() == "belviria")
                            {
                                IsBelviria = true;
                            }
                            // Calls the stored procedure with the merchant ID and false before
                            // checkUserExist runs.
                            objContext.usp_AddBelviriaMerchantInsertIntoGiftCardUser(Request.MerchantID, false);
                            UserDetailsModel objuserdetails = new UserDetailsModel();
                            objuserdetails = checkUserExist(IsBelviria, Request.MerchantID, Request.MerchantType, Request.UserID, UserDetail.IsPFACId);
                            // A null from checkUserExist ends the call with "Invalid User" and the
                            // default "01" code.
                            if (object.Equals(objuserdetails, null))
                            {
                                objGiftCardgenAds.Message = "Invalid User";
                                return objGiftCardgenAds;
                            }
                            GiftCard carddetails = new GiftCard();
                            carddetails = objContext.GiftCard.Where(x => x.GiftCardNumber == Request.CardNumber).FirstOrDefault();
                            if (!object.Equals(carddetails, null))
                            {
                                // applicableOn holds comma-separated weekday names. Each entry
                                // must equal today's full day name from the current culture, such
                                // as "Monday", exactly and without trimming.
                                string[] AddOnDays = carddetails.applicableOn.ToString().Split(',');
                                bool IsApply = false;
                                for (int i = 0; i < AddOnDays.Length; i++)
                                {
                                    if (AddOnDays[i] == DateTime.Now.ToString("dddd"))
                                    {
                                        IsApply = true;
                                        break;
                                    }
                                }
                                if (IsApply == false)
                                {
                                    objGiftCardgenAds.Message = "Not applicable for today";
                                    return objGiftCardgenAds;
                                }

                                // Both ends of the window are inclusive. Reading .Value requires
                                // both dates to be set on the card.
                                if (carddetails.StartDate.Value <= DateTime.Now && carddetails.EndDate.Value >= DateTime.Now)
                                {


                                    // ResultAccountId lists the accounts linked to the merchant.
                                    // ResultMerchantAccountNumber lists the account numbers for
                                    // the card's own account; its first entry is stored on the
                                    // debit row.
                                    List<int> ResultAccountId = objContext.GiftCardMerchants.Where(x => x.MerchantId == Request.MerchantID).Select(x => x.AccountId).ToList();
                                    List<string> ResultMerchantAccountNumber = objContext.GiftCardMerchantAccount.Where(x => x.AccountId == carddetails.AccountId).Select(x => x.AccountNumber).ToList();
                                    bool IsMerchant = ResultAccountId.Any(x => x.Equals(carddetails.AccountId));
                                    decimal LeftBalance = 0;
                                    if (IsMerchant == false)
                                    {
                                        DLTransaction dlTransaction = new DLTransaction();
                                        // When the card's account is not among the merchant's
                                        // accounts, the DAL gets a second chance to approve the
                                        // card and merchant pair.
                                        Boolean IsExist = dlTransaction.IsValidMerchantForGiftCard(Request.CardNumber, Request.MerchantID);
                                        if (IsExist)
                                        {
                                            IsMerchant = true;
                                        }
                                        if (IsMerchant == true)
                                        {
                                            // The card checks run in a fixed order: rejected, then
                                            // inactive, then missing TransactionType, then
                                            // balance. Only the first failure is reported.
                                            if (Convert.ToBoolean(carddetails.IsRejected))
                                            {
                                                objGiftCardgenAds.Message = CreateErrorResponseGiftCard(GiftCardResource.CardRejectedMsg).ToString();
                                                return objGiftCardgenAds;
                                            }
                                            else if (!Convert.ToBoolean(carddetails.IsActive))
                                            {
                                                objGiftCardgenAds.Message = CreateErrorResponseGiftCard(GiftCardResource.CardNotActiveMsg).ToString();
                                                return objGiftCardgenAds;
                                            }
                                            else if (object.Equals(carddetails.TransactionType, null))
                                            {
                                                objGiftCardgenAds.Message = CreateErrorResponseGiftCard(GiftCardResource.CardResetMessage).ToString();
                                                return objGiftCardgenAds;
                                            }
                                            else if (carddetails.AssignedAmount < Request.ItemAmount)
                                            {
                                                // The resource text is followed by the current
                                                // assigned amount, so the caller sees how much is
                                                // available.
                                                objGiftCardgenAds.Message = CreateErrorResponseGiftCard(GiftCardResource.InsufficientBalanceAvailable + carddetails.AssignedAmount).ToString();
                                                return objGiftCardgenAds;
                                            }
                                            else
                                            {
                                                // For example, an assigned amount of 50.00 and an
                                                // item amount of 12.50 leave a balance of 37.50; an
                                                // equal amount leaves zero.
                                                LeftBalance = Convert.ToDecimal(carddetails.AssignedAmount) - Request.ItemAmount;

                                            }
                                            carddetails.AssignedAmount = LeftBalance;
                                            // The reduced balance is saved on its own, before the
                                            // transaction row is added and saved by a second
                                            // SaveChanges.
                                            objContext.SaveChanges();
                                            // The row records the item amount as both
                                            // TransactionAmount and Total, with every tax, tip and
                                            // server field at zero. A null EmployeeId becomes 0.
                                            var objGifTransaction = new GiftCardTransactionInfo
                                            {
                                                TransactionAmount = Convert.ToDouble(Request.ItemAmount),
                                                MerchantID = Request.MerchantID,
                                                CardNumber = Request.CardNumber,
                                                TransactionDateTime = DateTime.Now,
                                                GiftCardMerchantAccNumber = ResultMerchantAccountNumber[0],
                                                TransactionType = TransactionType.Debit.ToString(),
                                                TerminalID = Request.TerminalID,
                                                LeftBalance = Convert.ToDouble(LeftBalance),
                                                MerchantType = Request.MerchantType,
                                                ServiceTax = Convert.ToDouble(0),
                                                MunicipalTax = Convert.ToDouble(0),
                                                SaleTax = Convert.ToDouble(0),
                                                Total = Convert.ToDouble(Request.ItemAmount),
                                                TaxCalculationType = "",
                                                MunicipalTaxPercent = 0,
                                                StateTaxPercent = 0,
                                                ServiceTaxPercent = 0,
                                                GiftCardTransactionType = carddetails.TransactionType,
                                                TipAmount = Convert.ToDouble(0),
                                                ServerId = Convert.ToInt32(0),
                                                Controlnumber = "",
                                                UserId = Convert.ToInt32(Request.UserID),
                                                FoodTransactionAmount = decimal.Zero,
                                                ReducedStateTax = decimal.Zero,
                                                SystemTrace = 0,
                                                DeviceType = Request.DeviceType,
                                                UTCTransactionDateTime = DateTime.UtcNow,
                                                EmployeeId = Request.EmployeeId.GetValueOrDefault()
                                            };

                                            // These rows carry SystemTrace 0, so
                                            // GetTranResponseDuplicate, which queries only for a
                                            // positive trace, does not return them.
                                            objContext.GiftCardTransactionInfo.Add(objGifTransaction);
                                            objContext.SaveChanges();
                                            // Code and Status switch to success only after both
                                            // saves have completed.
                                            objGiftCardgenAds.Code = "00";

                                            objGiftCardgenAds.Status = "success";
                                        }
                                    }

                                }
                                else
                                {
                                    // Outside the card's date window the call still reports "00"
                                    // and "success", with a message instead of a debit.
                                    objGiftCardgenAds.Code = "00";
                                    objGiftCardgenAds.Status = "success";
                                    objGiftCardgenAds.Message = "Please use in valid time period";
                                }


                            }

                        }

                    }
                }


            }
            catch (Exception ex)
            {
                // The exception message replaces Message, while Code and Status keep whatever
                // values they had when the exception was thrown.
                objGiftCardgenAds.Message = ex.Message.ToString();
            }
            return objGiftCardgenAds;
        }
        #endregion
    }
}
