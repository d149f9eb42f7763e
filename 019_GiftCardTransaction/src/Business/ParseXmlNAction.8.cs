/*
 * Builds a gift card transaction report for one user over a date range, and holds two small
 * helpers. GiftCardReport runs one stored procedure call and keeps the rows in memory. It computes
 * six counts and six amount totals over all of them, then formats the result by merchant type.
 * Belviria and restaurant get one page of rows as a delimited StringBuilder; external and tap get
 * every row sorted into six lists inside a ResponseModel. IsXmlExist tests whether a string parses
 * as XML. GetUserLanguage reads a stored language from one of two user tables.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity.Core.EntityClient;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Xml;
using System.Data;
using DigitalGiftCard;
using ParadigmGateway.Utility;
using GiftCardTransaction.TransactionEntities.Request_Response;
using System.Reflection;
using GiftCardTransaction.Model;
using Newtonsoft.Json;
using System.Net.Http.Headers;
using Newtonsoft.Json.Linq;
using System.Net.Http;
using System.Data.Entity.SqlServer;
using GiftCardTransaction.Entities;
using System.Net.Http.Headers;
using System.Web.UI.WebControls;
using System.Security.Cryptography;

namespace GiftCardTransaction.Business
{
    public partial class ParseXmlNAction
    {
        #region [GiftCardReport]      
        /// <summary>
        /// Builds the transaction report for one user and date range. The result is a StringBuilder
        /// for belviria and restaurant merchants, and a ResponseModel for external and tap
        /// merchants. Callers must check the runtime type of the returned object. Other merchant
        /// types, and any exception, produce the error response.
        /// </summary>
        private static object GiftCardReport(TransactionDetails objTransactionRequest)
        {
            // The method's own name is used as the function code for the start trace.
            string functionCode = MethodBase.GetCurrentMethod().Name;
            // The trace text is fixed: the two labels, each followed by a newline, with no request
            // values filled in.
            StringBuilder sbRequest = new StringBuilder();
            sbRequest.Append("Request : ");
            sbRequest.Append(Environment.NewLine);
            sbRequest.Append("functionCode : ");
            sbRequest.Append(Environment.NewLine);

            GenericHandler.CreateFunctionStartTrace(functionCode, Convert.ToString(sbRequest));
            var response = new StringBuilder();
            object rtnResult = null;
            var MaxFlag = false;
            var count = 0;
            // The page size stays 10 unless the request supplies RowCount.
            int rowCount = 10;// default number of recordss.
            double LoadInStoreCredit = 0;
            double LoadInStoreRefund = 0;
            double LoadPromotional = 0;
            double RedeemInStoreCredit = 0;
            double RedeemInStoreRefund = 0;
            double RedeemPromotional = 0;
            int LoadInStoreCreditCount = 0;
            int LoadInStoreRefundCount = 0;
            int LoadPromotionalCount = 0;
            int RedeemInStoreCreditCount = 0;
            int RedeemInStoreRefundCount = 0;
            int RedeemPromotionalCount = 0;



            // These conversions run before the try block, so a non-numeric RowCount or PacketCount
            // throws to the caller instead of producing the error response.
            if (!string.IsNullOrEmpty(objTransactionRequest.RowCount))
                rowCount = Convert.ToInt32(objTransactionRequest.RowCount);
            // PacketCount is a zero-based page index. For example, RowCount "5" and PacketCount
            // "2" give skipCount 10, so that page starts at the eleventh row.
            var skipCount = 0;
            if (!string.IsNullOrEmpty(objTransactionRequest.PacketCount))
                skipCount = rowCount * Convert.ToInt32(objTransactionRequest.PacketCount);

            // These locals are declared outside the try and assigned only in the branch that uses
            // them.
            List<TransactionDetails> objTransactionDetails;
            int actualResultCount;
            List<LoadInStore> objLoadInStore;
            List<LoadInRefund> objLoadInRefund;
            List<LoadInPromo> objLoadInPromo;
            List<RedeemInStore> objRedeemInStoreCredit;
            List<RedeemInRefund> objRedeemInStoreRefund;
            List<RedeemInPromo> objRedeemInPromo;
            ResponseModel objRedeem;
            RedeemInStore objInStore;
            RedeemInRefund objInRefund;
            RedeemInPromo objInPromo;
            LoadInStore objInLoadStore;
            LoadInRefund objInLoadRefund;
            LoadInPromo objInLoadPromo;


            try
            {
                // The context is disposed when the block ends, and every query below runs on the
                // materialized list, so no database work happens after this point.
                using (GiftCardDataContextEntities objGiftCardEntities = new GiftCardDataContextEntities())
                {
                    {
                        // Logs the procedure's input parameters before the call, so the log shows
                        // which request was running if the call fails.
                        ErrorLogging.LogInfo("calling usp_GetGiftCardTransactionDetails UserId: " + objTransactionRequest.UserId.ToString() + ",Start datetime " + objTransactionRequest.StartDateTime.ToString() + ", End datetime" + objTransactionRequest.EndDateTime.ToString() + ", Merchant Type " + objTransactionRequest.MerchantType);
                        // ToList runs the procedure once and copies each row into a
                        // TransactionDetails. IsActive and SystemTrace go through Convert, so a
                        // null IsActive becomes false and a null SystemTrace becomes 0.
                        objTransactionDetails = objGiftCardEntities.usp_GetGiftCardTransactionDetails(objTransactionRequest.UserId, objTransactionRequest.StartDateTime, objTransactionRequest.EndDateTime, objTransactionRequest.MerchantType)
                                            .Select(x => new TransactionDetails
                                            {
                                                CardNumber = x.GiftCardNumber,
                                                Amount = x.Amount,
                                                TransactionType = x.TransactionType,
                                                TransactionDateTime = x.TransactionDateTime,
                                                IsActive = Convert.ToBoolean(x.IsActive),
                                                Balance = x.Balance,
                                                RedeemFrom = x.RedeemFrom,
                                                SystemTrace = Convert.ToInt32(x.SystemTrace)
                                            }).ToList();
                        ErrorLogging.LogInfo("called usp_GetGiftCardTransactionDetails");
                        // A load row is one whose TransactionType and RedeemFrom name the same
                        // source, compared without case: Credit/Credit, Refund/Refund or
                        // Promotion/Promotion. A redeem row is Debit with the source in
                        // RedeemFrom. Rows fitting none of the six pairs are counted nowhere. A
                        // null TransactionType or RedeemFrom throws here, and the catch turns that
                        // into the error response.
                        LoadInStoreCreditCount = objTransactionDetails.Where(x => x.TransactionType.ToLower() == TransactionType.Credit.ToString().ToLower()
                                                                                && x.RedeemFrom.ToLower() == TransactionType.Credit.ToString().ToLower()).ToList().Count();

                        LoadInStoreRefundCount = objTransactionDetails.Where(x => x.TransactionType.ToLower() == TransactionType.Refund.ToString().ToLower()
                                                                                && x.RedeemFrom.ToLower() == TransactionType.Refund.ToString().ToLower()).ToList().Count();

                        LoadPromotionalCount = objTransactionDetails.Where(x => x.TransactionType.ToLower() == TransactionType.Promotion.ToString().ToLower()
                                                                                && x.RedeemFrom.ToLower() == TransactionType.Promotion.ToString().ToLower()).ToList().Count();

                        RedeemInStoreCreditCount = objTransactionDetails.Where(x => x.TransactionType.ToLower() == TransactionType.Debit.ToString().ToLower()
                                                                               && x.RedeemFrom.ToLower() == TransactionType.Credit.ToString().ToLower()).ToList().Count();

                        RedeemInStoreRefundCount = objTransactionDetails.Where(x => x.TransactionType.ToLower() == TransactionType.Debit.ToString().ToLower()
                                                                                && x.RedeemFrom.ToLower() == TransactionType.Refund.ToString().ToLower()).ToList().Count();

                        RedeemPromotionalCount = objTransactionDetails.Where(x => x.TransactionType.ToLower() == TransactionType.Debit.ToString().ToLower()
                                                                                && x.RedeemFrom.ToLower() == TransactionType.Promotion.ToString().ToLower()).ToList().Count();

                        // The totals use the same six predicates as the counts and run over the
                        // whole date range before any paging. On the paged report they therefore
                        // cover every row, not just the page shown.
                        LoadInStoreCredit = objTransactionDetails.Where(x => x.TransactionType.ToLower() == TransactionType.Credit.ToString().ToLower()
                                             && x.RedeemFrom.ToLower() == TransactionType.Credit.ToString().ToLower()).Sum(x => x.Amount) ?? 0;

                        LoadInStoreRefund = objTransactionDetails.Where(x => x.TransactionType.ToLower() == TransactionType.Refund.ToString().ToLower()
                                                                && x.RedeemFrom.ToLower() == TransactionType.Refund.ToString().ToLower()).Sum(x => x.Amount) ?? 0;

                        LoadPromotional = objTransactionDetails.Where(x => x.TransactionType.ToLower() == TransactionType.Promotion.ToString().ToLower()
                                                                && x.RedeemFrom.ToLower() == TransactionType.Promotion.ToString().ToLower()).Sum(x => x.Amount) ?? 0;

                        RedeemInStoreCredit = objTransactionDetails.Where(x => x.TransactionType.ToLower() == TransactionType.Debit.ToString().ToLower()
                                                                              && x.RedeemFrom.ToLower() == TransactionType.Credit.ToString().ToLower()).Sum(x => x.Amount) ?? 0;

                        RedeemInStoreRefund = objTransactionDetails.Where(x => x.TransactionType.ToLower() == TransactionType.Debit.ToString().ToLower()
                                                                                && x.RedeemFrom.ToLower() == TransactionType.Refund.ToString().ToLower()).Sum(x => x.Amount) ?? 0;

                        RedeemPromotional = objTransactionDetails.Where(x => x.TransactionType.ToLower() == TransactionType.Debit.ToString().ToLower()
                                                                                && x.RedeemFrom.ToLower() == TransactionType.Promotion.ToString().ToLower()).Sum(x => x.Amount) ?? 0;




                        // Merchant type is matched without case. A null MerchantType throws on
                        // ToLower and ends in the catch's error response.
                        if (objTransactionRequest.MerchantType.ToLower().Equals("belviria") || objTransactionRequest.MerchantType.ToLower().Equals("restaurant"))
                        {
                            // Taking one row beyond the page size is how the code learns whether
                            // another page exists. With rowCount 5 and 6 rows returned, the loop
                            // writes 5 rows and the sixth only sets MaxFlag.
                            objTransactionDetails = objTransactionDetails.Skip(skipCount).Take(rowCount + 1).ToList();
                            if (!Equals(objTransactionDetails, null))
                            {
                                // The response is a sequence of fields joined by splitand, each
                                // opened by a ResponseTag constant. The first carries the literal
                                // "00", then the success message, user id, start and end dates as
                                // MM/dd/yy, MID and TID, and finally the row list.
                                response.Append(ParadigmStaticValue.ResponseTag0);
                                response.Append(Convert.ToString("00"));
                                response.Append(ParadigmStaticValue.splitand.ToString());
                                response.Append(ParadigmStaticValue.ResponseTag1);
                                response.Append(ParadigmStaticValue.ReportQuerySucceed);
                                response.Append(ParadigmStaticValue.splitand.ToString());
                                response.Append(ParadigmStaticValue.ResponseTag2);
                                response.Append(objTransactionRequest.UserId);
                                response.Append(ParadigmStaticValue.splitand.ToString());
                                response.Append(ParadigmStaticValue.ResponseTag3);
                                response.Append(Convert.ToDateTime(objTransactionRequest.StartDateTime).ToString("MM/dd/yy"));
                                response.Append(ParadigmStaticValue.splitand.ToString());
                                response.Append(ParadigmStaticValue.ResponseTag4);
                                response.Append(Convert.ToDateTime(objTransactionRequest.EndDateTime).ToString("MM/dd/yy"));
                                response.Append(ParadigmStaticValue.splitand.ToString());
                                response.Append(ParadigmStaticValue.ResponseTag5);
                                response.Append(objTransactionRequest.MID);
                                response.Append(ParadigmStaticValue.splitand.ToString());
                                response.Append(ParadigmStaticValue.ResponseTag6);
                                response.Append(objTransactionRequest.TID);
                                response.Append(ParadigmStaticValue.splitand.ToString());
                                response.Append(ParadigmStaticValue.ResponseTag7);
                                // count is 1-based within the page. When it passes rowCount the
                                // extra fetched row is skipped and MaxFlag records that more rows
                                // follow.
                                foreach (var t in objTransactionDetails)
                                {
                                    count++;
                                    if (count > rowCount)
                                    {
                                        MaxFlag = true;
                                        break;
                                    }
                                    // Any row whose type is not Debit is labelled as a load,
                                    // including types that match none of the six total categories.
                                    response.Append(t.TransactionType.ToLower() == TransactionType.Debit.ToString().ToLower() ? TransactionType.Redeem.ToString() : TransactionType.Load.ToString());
                                    response.Append(ParadigmStaticValue.ReportColumnSeperatorPipe);
                                    // Maps RedeemFrom to the source label. Promotion is written as
                                    // Promo, and an unknown source writes an empty column.
                                    response.Append(t.RedeemFrom.ToLower() == TransactionType.Credit.ToString().ToLower() ? TransactionType.Credit.ToString() :
                                                    t.RedeemFrom.ToLower() == TransactionType.Refund.ToString().ToLower() ? TransactionType.Refund.ToString() :
                                                    t.RedeemFrom.ToLower() == TransactionType.Promotion.ToString().ToLower() ? TransactionType.Promo.ToString() : string.Empty);
                                    response.Append(ParadigmStaticValue.ReportColumnSeperatorPipe);
                                    response.Append(t.CardNumber);
                                    response.Append(ParadigmStaticValue.ReportColumnSeperatorPipe);
                                    // Amount and balance are written with two decimals. A null
                                    // value formats as an empty string, leaving an empty column.
                                    response.Append(string.Format("{0:0.00}", t.Amount));
                                    response.Append("");
                                    response.Append(ParadigmStaticValue.ReportColumnSeperatorPipe);
                                    response.Append(string.Format("{0:0.00}", t.Balance));
                                    response.Append(ParadigmStaticValue.ReportColumnSeperatorPipe);
                                    response.Append(t.IsActive ? TransactionType.Yes.ToString() : TransactionType.No.ToString());
                                    response.Append(ParadigmStaticValue.ReportRowSeperatorComma);
                                }
                                // When MaxFlag is set, count has gone one past the page, so the
                                // row count is reported as rowCount instead.
                                actualResultCount = MaxFlag ? rowCount : count;
                                response.Append(ParadigmStaticValue.splitand.ToString());
                                response.Append(ParadigmStaticValue.ResponseTag8);
                                response.Append(actualResultCount);
                                response.Append(ParadigmStaticValue.splitand.ToString());
                                response.Append(ParadigmStaticValue.ResponseTag9);
                                // The next-page field is the index of the following page plus one
                                // when more rows exist, otherwise 0. In the example, skipCount 10
                                // and rowCount 5 with MaxFlag give 10 / 5 + 1 = 3. A RowCount of 0
                                // makes MaxFlag true on the first row, and this division then
                                // throws, which the catch turns into the error response.
                                response.Append(MaxFlag ? skipCount / rowCount + 1 : 0);
                                response.Append(ParadigmStaticValue.splitand.ToString());
                                response.Append(ParadigmStaticValue.ResponseTag10);
                                // The six totals follow in a fixed order: load credit, load
                                // refund, load promotional, redeem credit, redeem refund, redeem
                                // promotional.
                                response.Append(string.Format("{0:0.00}", LoadInStoreCredit));
                                response.Append(ParadigmStaticValue.splitand.ToString());
                                response.Append(ParadigmStaticValue.ResponseTag11);
                                response.Append(string.Format("{0:0.00}", LoadInStoreRefund));
                                response.Append(ParadigmStaticValue.splitand.ToString());
                                response.Append(ParadigmStaticValue.ResponseTag12);
                                response.Append(string.Format("{0:0.00}", LoadPromotional));
                                response.Append(ParadigmStaticValue.splitand.ToString());
                                response.Append(ParadigmStaticValue.ResponseTag13);
                                response.Append(string.Format("{0:0.00}", RedeemInStoreCredit));
                                response.Append(ParadigmStaticValue.splitand.ToString());
                                response.Append(ParadigmStaticValue.ResponseTag14);
                                response.Append(string.Format("{0:0.00}", RedeemInStoreRefund));
                                response.Append(ParadigmStaticValue.splitand.ToString());
                                response.Append(ParadigmStaticValue.ResponseTag15);
                                response.Append(string.Format("{0:0.00}", RedeemPromotional));
                            }
                        // A StringBuilder is returned as-is, not converted to a string; callers
                        // tell the two formats apart by runtime type.
                        rtnResult = response;

                        }

                        else if (objTransactionRequest.MerchantType.ToLower() == "external" || objTransactionRequest.MerchantType.ToLower() == "tap")
                        {
                            // This branch does no paging, so every row in the date range goes into
                            // the response.
                            objTransactionDetails = objTransactionDetails.ToList();
                            if (!Equals(objTransactionDetails, null))
                            {
                                {
                                    objLoadInStore = new List<LoadInStore>();
                                    objLoadInRefund = new List<LoadInRefund>();
                                    objLoadInPromo = new List<LoadInPromo>();

                                    objRedeemInStoreCredit = new List<RedeemInStore>();
                                    objRedeemInStoreRefund = new List<RedeemInRefund>();
                                    objRedeemInPromo = new List<RedeemInPromo>();

                                    // Each row lands in at most one of six lists. Rows whose
                                    // RedeemFrom matches none of the three sources are dropped.
                                    foreach (TransactionDetails x in objTransactionDetails)
                                    {
                                        // Debit is compared against a literal here rather than the
                                        // enum name used elsewhere; with ToLower both give the
                                        // same match.
                                        if (x.TransactionType.ToLower() == "debit")
                                        {
                                            if (x.RedeemFrom.ToLower() == TransactionType.Credit.ToString().ToLower())
                                            {
                                                objInStore = new RedeemInStore();
                                                objInStore.CardNumber = x.CardNumber;
                                                objInStore.Amount = x.Amount;
                                                objInStore.TransactionDateTime = x.TransactionDateTime.ToString();
                                                objInStore.LeftBalance = x.Balance;
                                                objInStore.IsActive = x.IsActive;
                                                objRedeemInStoreCredit.Add(objInStore);
                                            }
                                            else if (x.RedeemFrom.ToLower() == TransactionType.Refund.ToString().ToLower())
                                            {
                                                objInRefund = new RedeemInRefund();
                                                objInRefund.CardNumber = x.CardNumber;
                                                objInRefund.Amount = x.Amount;
                                                objInRefund.TransactionDateTime = x.TransactionDateTime.ToString();
                                                objInRefund.LeftBalance = x.Balance;
                                                objInRefund.IsActive = x.IsActive;
                                                objRedeemInStoreRefund.Add(objInRefund);
                                            }
                                            else if (x.RedeemFrom.ToLower() == TransactionType.Promotion.ToString().ToLower())
                                            {
                                                objInPromo = new RedeemInPromo();
                                                objInPromo.CardNumber = x.CardNumber;
                                                objInPromo.Amount = x.Amount;
                                                objInPromo.TransactionDateTime = x.TransactionDateTime.ToString();
                                                objInPromo.LeftBalance = x.Balance;
                                                objInPromo.IsActive = x.IsActive;
                                                objRedeemInPromo.Add(objInPromo);
                                            }
                                        }
                                        else
                                        {
                                            // Every non-debit row is filed by RedeemFrom alone. A
                                            // row with, say, TransactionType Refund and RedeemFrom
                                            // Credit lands in the load-credit list yet is left out
                                            // of every count and total. List sizes can therefore
                                            // differ from the counts sent alongside them.
                                            if (x.RedeemFrom.ToLower() == TransactionType.Credit.ToString().ToLower())
                                            {
                                                objInLoadStore = new LoadInStore();
                                                objInLoadStore.CardNumber = x.CardNumber;
                                                objInLoadStore.Amount = x.Amount;
                                                objInLoadStore.TransactionDateTime = x.TransactionDateTime.ToString();
                                                objInLoadStore.LeftBalance = x.Balance;
                                                objInLoadStore.IsActive = x.IsActive;
                                                objLoadInStore.Add(objInLoadStore);
                                            }
                                            else if (x.RedeemFrom.ToLower() == TransactionType.Refund.ToString().ToLower())
                                            {
                                                objInLoadRefund = new LoadInRefund();
                                                objInLoadRefund.CardNumber = x.CardNumber;
                                                objInLoadRefund.Amount = x.Amount;
                                                objInLoadRefund.TransactionDateTime = x.TransactionDateTime.ToString();
                                                objInLoadRefund.LeftBalance = x.Balance;
                                                objInLoadRefund.IsActive = x.IsActive;
                                                objLoadInRefund.Add(objInLoadRefund);
                                            }
                                            else if (x.RedeemFrom.ToLower() == TransactionType.Promotion.ToString().ToLower())
                                            {
                                                objInLoadPromo = new LoadInPromo();
                                                objInLoadPromo.CardNumber = x.CardNumber;
                                                objInLoadPromo.Amount = x.Amount;
                                                objInLoadPromo.TransactionDateTime = x.TransactionDateTime.ToString();
                                                objInLoadPromo.LeftBalance = x.Balance;
                                                objInLoadPromo.IsActive = x.IsActive;
                                                objLoadInPromo.Add(objInLoadPromo);
                                            }
                                        }
                                    }
                                    // The counts and totals assigned below come from the earlier
                                    // whole-range predicates, not from the lists built in this
                                    // loop.
                                    objRedeem = new ResponseModel();

                                    objRedeem.LoadInStoreCreditCount = LoadInStoreCreditCount;
                                    objRedeem.LoadInStoreRefundCount = LoadInStoreRefundCount;
                                    objRedeem.LoadPromotionalCount = LoadPromotionalCount;
                                    objRedeem.RedeemInStoreCreditCount = RedeemInStoreCreditCount;
                                    objRedeem.RedeemInStoreRefundCount = RedeemInStoreRefundCount;
                                    objRedeem.RedeemPromotionalCount = RedeemPromotionalCount;

                                    objRedeem.objLoadInStore = objLoadInStore;
                                    objRedeem.objLoadInRefund = objLoadInRefund;
                                    objRedeem.objLoadInPromo = objLoadInPromo;
                                    objRedeem.objRedeemInStoreCredit = objRedeemInStoreCredit;
                                    objRedeem.objRedeemInStoreRefund = objRedeemInStoreRefund;
                                    objRedeem.objRedeemInPromo = objRedeemInPromo;


                                    // Amounts are left unrounded here, unlike the two-decimal
                                    // strings of the paged format.
                                    objRedeem.LoadInStoreCredit = LoadInStoreCredit;
                                    objRedeem.LoadInStoreRefund = LoadInStoreRefund;
                                    objRedeem.LoadPromotional = LoadPromotional;
                                    objRedeem.RedeemInStoreCredit = RedeemInStoreCredit;
                                    objRedeem.RedeemInStoreRefund = RedeemInStoreRefund;
                                    objRedeem.RedeemPromotional = RedeemPromotional;
                                    // TokenStatus is always set to an empty string on this success
                                    // path.
                                    objRedeem.TokenStatus = string.Empty;

                                    rtnResult = objRedeem;
                                }
                            }

                        }

                        else
                        {
                            // Merchant types other than the four handled above get this response,
                            // even when rows were found.
                            rtnResult = CreateErrorResponseGiftCard(GiftCardResource.RecordNotAvailableMsg);
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception inside the try, from the database call or from formatting, returns
                // this response, and the exception text goes to the log.
                rtnResult = CreateErrorResponseGiftCard(GiftCardResource.NotAssociatedMerchant);
                WriteLog("Error In GiftCardPromotionalBalance Method" + ex);
            }

            // Exactly one of the three assignments to rtnResult runs, so the method returns the
            // report or the error response, never null, unless an exception was thrown before the
            // try.
            return rtnResult;
        }
        #endregion
        /// <summary>
        /// Returns true when the whole string loads as an XML document, false when LoadXml raises
        /// XmlException. Any other exception type escapes to the caller.
        /// </summary>
        private static bool IsXmlExist(string strXml)
        {
            bool bResult = true;
            try
            {
                XmlDocument oXmlDocument = new XmlDocument();
                // The parsed document is discarded; only whether parsing succeeded is used.
                oXmlDocument.LoadXml(strXml);
            }
            catch (XmlException)
            {
                bResult = false;
            }
            return bResult;
        }

        /// <summary>
        /// Returns the language stored for a user, or an empty string when userId is zero or
        /// negative, no row matches, or the matching row's U_Language is empty.
        /// </summary>
        public string GetUserLanguage(int userId, bool isSubUser)
        {
            var language = string.Empty;
            using (GiftCardDataContextEntities objGiftCardEntities = new GiftCardDataContextEntities())
            {
                // Sub-users are looked up by SubUserId in MobileUserDetails; any other positive id
                // is looked up by UserId in MobileUserVerifications.
                if (isSubUser && userId > 0)
                {
                    
                    // FirstOrDefault without ordering, so if several rows share the id, which one
                    // supplies the language is not fixed.
                    var user = objGiftCardEntities.MobileUserDetails.Where(x => x.SubUserId == userId).FirstOrDefault();
                    
                    if (!object.Equals(user, null))
                    {
                        language = user.U_Language;
                    }
                }
                else if (userId > 0)
                {
                    // The same lookup pattern as the sub-user case, against the verification
                    // table.
                    var verifiedUser = objGiftCardEntities.MobileUserVerifications.Where(x => x.UserId == userId).FirstOrDefault();
                   
                    if (!object.Equals(verifiedUser, null))
                    {
                        language = verifiedUser.U_Language;
                    }
                }
            }
            // The context is disposed before returning; only the language string leaves the
            // method.
            return language;
        }
    }
}
