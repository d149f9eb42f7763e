/*
 * Helpers for a gateway request pipeline: read a function code from a request, look up card bin
 * range data, list recent system traces, cut a card number to its last four digits, and map user
 * rows into UserModel objects. A request is first tried as ParadigmStaticValue.splitand-separated
 * tags and then as XML. Each lookup returns a ready-made response string built with
 * ResponseHandler or the ParadigmStaticValue tags. The methods share no state. All but
 * GetUserDetails open and dispose their own EMVTicketParadigmDataContext; GetUserDetails uses one
 * supplied by the caller.
 */
using EMVTalrivik.Business;
using EMVTalrivik.Entities;
using EMVTalrivik.TransactionEntities.Request_Response;
using ParadigmGateway.Business;
using ParadigmGateway.Entities;
using ParadigmGateway.Utility;
using UserModel = EMVRetail.Business.UserModel;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using ElvaDor.Utility;

namespace ParadigmGateway.Business
{
    /// <summary>
    /// Converts the ISO8583 Request and Response to corresponding XML.
    /// </summary>
    public partial class ParseXmlNAction
    {

        #region GetFunctioncode
        /// <summary>
        /// Getfunctioncodes the specified request.
        /// </summary>
        /// <param name="Request">The request.</param>
        /// <returns></returns>
        public static int GetFunctionCodeTalriVik(string Request)
        {
            // The trace text is "Request : " followed by the raw request and a newline, logged
            // before any parsing.
            StringBuilder sbParameters = new StringBuilder();
            sbParameters.Append("Request : ");
            sbParameters.Append(Request);
            sbParameters.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(MethodBase.GetCurrentMethod().Name, sbParameters.ToString());
            int FunctionCode = 0;
            // The tag path runs only when the separator is present; XML requests skip straight to
            // the fallback below.
            if (Request.Contains(ParadigmStaticValue.splitand))
            {
                string RequestTag;
                string[] Request3rdParty;
                RequestTag = GenericHandler.GetResourceValue("Regex_RequestResponseTag");
                // The split pattern comes from the resource "Regex_RequestResponseTag", so the
                // piece count depends on that resource as well as on the request.
                Request3rdParty = GenericHandler.SplitTagOnSeperator(Request, ParadigmStaticValue.splitand, RequestTag);
                if (!object.Equals(Request3rdParty, null) && Request3rdParty.Length > 1)
                {
                    // The piece count picks which tag holds the code: more than 20 pieces reads
                    // index 42, 13 to 20 reads index 14, and 2 to 12 reads index 3. For example,
                    // with 5 pieces, piece 3 "X=7" splits on split_equals and gives 7.
                    if (Request3rdParty.Length > 20)
                    {
                        FunctionCode = Convert.ToInt32(Request3rdParty[42].Split(ParadigmStaticValue.split_equals)[1]);
                    }
                    else if (Request3rdParty.Length > 12)
                    {
                        FunctionCode = Convert.ToInt32(Request3rdParty[14].Split(ParadigmStaticValue.split_equals)[1]);
                    }
                    else
                    {
                        FunctionCode = Convert.ToInt32(Request3rdParty[3].Split(ParadigmStaticValue.split_equals)[1]);
                    }
                }
            }

            // A zero code means either no separator was found or the parsed value was 0, and both
            // cases fall back to reading the request as XML.
            if (FunctionCode.Equals(0))
            {
                try
                {
                    XmlDocument doc = new XmlDocument();
                    doc.LoadXml(Request);

                    XElement root = XElement.Parse(Request);
                    // Only the first FunctionCode element counts. If there is none,
                    // ElementAtOrDefault gives null and Convert.ToInt32 of a null string returns
                    // 0.
                    FunctionCode = Convert.ToInt32((root.Descendants("FunctionCode").Select(p => p.Value)).ElementAtOrDefault(0));

                    // The end trace is written only when the XML path completes.
                    GenericHandler.CreateFunctionEndTrace(MethodBase.GetCurrentMethod().Name);
                }
                catch (FormatException FormatException)
                {
                    // Only a FormatException from Convert is caught here; the code then stays 0.
                    ErrorLogging.LogError(FormatException);
                }
            }
            // A return of 0 means neither the tags nor the XML gave a usable code.
            return FunctionCode;
        }
        #endregion

        #region GetBinRangeDetail
        /// <summary>
        /// Gets the bin range detail.
        /// </summary>
        /// <param name="objGlobalBinRequest">The object global bin request.</param>
        /// <returns></returns>
        private static string GetBinRangeDetail(GlobalBinRequest objGlobalBinRequest)
        {
            string strOutputXML = string.Empty;
            GlobalBinResponse detailBinResponseForPinCharge;
            ResponseHandler objRes;

            try
            {
                // The data context is disposed when the using block ends, including when an
                // exception is thrown.
                using (EMVTicketParadigmDataContext objDAO = new EMVTicketParadigmDataContext())
                {
                    // Only the first row from usp_CheckGlobalBinRange for the card number is used;
                    // the result is null when the procedure returns no rows.
                    detailBinResponseForPinCharge = (from x in objDAO.usp_CheckGlobalBinRange(objGlobalBinRequest.CardNumber)
                                                     select new GlobalBinResponse
                                                     {
                                                         detailCardIndicator = x.detailCardIndicator,
                                                         detailCardproduct = x.detailCardproduct,
                                                         debitNetworkPinlessIndicator = x.debitNetworkPinlessIndicator,
                                                         BankName = x.issuerBankName
                                                     }).FirstOrDefault();

                    if (detailBinResponseForPinCharge != null)
                    {
                        // Spaces are removed and trailing '0' characters are trimmed, so "01Y 02N
                        // 000" becomes "01Y02N". Each three-character group is a two-character
                        // network followed by a one-character pinless flag.
                        string debitPinless = detailBinResponseForPinCharge.debitNetworkPinlessIndicator.Replace(" ", "");
                        debitPinless = debitPinless.TrimEnd('0');
                        if (!string.IsNullOrEmpty(debitPinless))
                        {
                            // The first group is the default answer in case no group passes
                            // IfDebitNetwork.
                            detailBinResponseForPinCharge.DebitNetworkIndicator = debitPinless.Substring(0, 2);
                            detailBinResponseForPinCharge.PINlessIndicator = debitPinless.Substring(2, 1);

                            // The loop steps three characters at a time. Each group passing
                            // IfDebitNetwork overwrites the previous one, so the last matching
                            // group wins: for "01Y02N", if both groups match, the result is "02"
                            // and "N".
                            for (int i = 0; i < debitPinless.Length; i = i + 3)
                            {
                                string currentDebitPinless = debitPinless.Substring(i, 3);
                                string currentDebitNetwork = currentDebitPinless.Substring(0, 2);
                                if (ParadigmStaticValue.IfDebitNetwork(currentDebitNetwork))
                                {
                                    detailBinResponseForPinCharge.DebitNetworkIndicator = currentDebitPinless.Substring(0, 2);
                                    detailBinResponseForPinCharge.PINlessIndicator = currentDebitPinless.Substring(2, 1);
                                }
                            }

                        }
                        else
                        {
                            // "@@" in both fields marks a row whose indicator string was empty
                            // after trimming.
                            detailBinResponseForPinCharge.DebitNetworkIndicator = "@@";
                            detailBinResponseForPinCharge.PINlessIndicator = "@@";
                        }

                    }
                    objRes = new ResponseHandler();
                    // Mode 1 formats a found bin row; mode 2 formats the not-found case, passing
                    // the null result through.
                    if (!object.Equals(detailBinResponseForPinCharge, null))
                    {
                        strOutputXML = objRes.FormatGlobalBinResponse(detailBinResponseForPinCharge, objGlobalBinRequest, 1);
                    }
                    else
                    {
                        strOutputXML = objRes.FormatGlobalBinResponse(detailBinResponseForPinCharge, objGlobalBinRequest, 2);
                    }
                }
            }
            catch (Exception error)
            {
                // Any failure, including one in the database call, is logged and an empty string
                // is returned.
                ErrorLogging.LogError(error);
            }

            return strOutputXML;
        }
        #endregion

        #region GetSystemTraceList
        /// <summary>
        /// Gets the system trace list.
        /// </summary>
        /// <param name="objSystemTraceList">The object system trace list.</param>
        /// <returns></returns>
        private static string GetSystemTraceList(SystemTraceListRequest objSystemTraceList)
        {
            // Entry and exit are both recorded through CreateFunctionStartTrace, with the texts
            // "Entry" and "Exit".
            GenericHandler.CreateFunctionStartTrace(MethodBase.GetCurrentMethod().Name, "Entry");
            StringBuilder strOutputXML = new StringBuilder();
            List<TransactionInfo> lstTransactionInfo;
            try
            {
                using (EMVTicketParadigmDataContext objDAO = new EMVTicketParadigmDataContext())
                {
                    // A non-numeric userid throws here, so the catch below returns whatever text
                    // has been appended so far.
                    int userID = Convert.ToInt32(objSystemTraceList.userid);
                    // Rows must match user, merchant, card number and terminal. At most five are
                    // taken, with no ordering applied.
                    lstTransactionInfo = objDAO.TransactionInfo.Where(x => x.UserId == userID && x.MerchantID == objSystemTraceList.MerchantId && x.CardNumber == objSystemTraceList.CardNumber && x.TerminalID == objSystemTraceList.TerminalId).Take(5).ToList();

                    if (lstTransactionInfo.Any())
                    {
                        // A found response is ResponseTag0 "00", the separator, ResponseTag1 with
                        // a message, the separator, then ResponseTag2 with the list.
                        strOutputXML.Append(ParadigmStaticValue.ResponseTag0);
                        strOutputXML.Append("00");
                        strOutputXML.Append(ParadigmStaticValue.splitand.ToString());
                        strOutputXML.Append(ParadigmStaticValue.ResponseTag1);
                        strOutputXML.Append("System Trace List Found");
                        strOutputXML.Append(ParadigmStaticValue.splitand.ToString());
                        int flag = 0;
                        strOutputXML.Append(ParadigmStaticValue.ResponseTag2);
                        foreach (TransactionInfo transaction in lstTransactionInfo)
                        {
                            // Items are "trace|amount" joined by commas, with no comma before the
                            // first. For example, traces 12 and 13 with amounts 5.00 and 7.50 give
                            // "12|5.00,13|7.50".
                            strOutputXML.Append(flag == 0 ? transaction.SystemTrace.ToString() + "|" + transaction.TransactionAmount.ToString() : "," + transaction.SystemTrace.ToString() + "|" + transaction.TransactionAmount.ToString());
                            flag++;
                        }
                    }
                    else
                    {
                        // An empty match uses code "03" and keeps the same tag layout, but with an
                        // empty list.
                        strOutputXML.Append(ParadigmStaticValue.ResponseTag0);
                        strOutputXML.Append("03");
                        strOutputXML.Append(ParadigmStaticValue.splitand.ToString());
                        strOutputXML.Append(ParadigmStaticValue.ResponseTag1);
                        strOutputXML.Append("System Trace List Failed");
                        strOutputXML.Append(ParadigmStaticValue.splitand.ToString());
                        strOutputXML.Append(ParadigmStaticValue.ResponseTag2);
                        strOutputXML.Append(string.Empty);
                    }
                }
            }
            catch (Exception error)
            {
                // The StringBuilder keeps text appended before a failure, so a caller may receive
                // a partial response.
                ErrorLogging.LogError(error);
            }
            GenericHandler.CreateFunctionStartTrace(MethodBase.GetCurrentMethod().Name, "Exit");
            return strOutputXML.ToString();
        }
        #endregion

        #region GetCardNumber
        /// <summary>
        /// To get card number
        /// </summary>
        /// <param name="track2data"></param>
        /// <param name="accountNumber"></param>
        /// <returns></returns>
        public string GetCardNumber(string track2data, string accountNumber)
        {
            try
            {
                string cardNumber = string.Empty;
                // For track 2 data, the part before split_equals is the account number. It must be
                // longer than 13 characters, and then its last four are returned:
                // "4111111111111111=25..." gives "1111".
                if (track2data.Contains(ParadigmStaticValue.split_equals))
                {
                    string[] cardInfo = track2data.Split(ParadigmStaticValue.split_equals);
                    string cardChk = cardInfo.Length > 0 ? Convert.ToString(cardInfo[0]).Trim() : string.Empty;
                    cardNumber = cardChk.Length > 13 ? cardChk.Substring(cardChk.Length - 4) : string.Empty;
                }
                else if (!string.IsNullOrEmpty((accountNumber)))
                {
                    cardNumber = accountNumber.Length > 10 ? accountNumber.Substring(accountNumber.Length - 4) : string.Empty;
                }

                // An empty string means neither input gave a long enough number.
                return cardNumber;
            }
            catch (Exception e)
            {
                // Both the exception and its inner exception are logged before it is thrown again
                // to the caller.
                ErrorLogging.LogError(e);
                ErrorLogging.LogError(e.InnerException);
                throw e;
            }
        }
        #endregion

        #region GetBit43data
        #endregion

        /// <summary>
        /// The caller owns the data context and its disposal; this method only runs the
        /// GetUserDetails procedure on it.
        /// </summary>
        public static List<UserModel> GetUserDetails(int userId, EMVTicketParadigmDataContext db)
        {
            // The empty list is replaced by the query result, and no rows give an empty list
            // rather than null.
            List<UserModel> listofUserModel = new List<UserModel>();
            // Each returned row becomes one UserModel by copying every field by name.
            listofUserModel = db.GetUserDetails(userId).Select(x => new UserModel
            {
                UserId = x.UserId,
                UserName = x.UserName,
                Password = x.Password,
                FirstName = x.FirstName,
                MiddleName = x.MiddleName,
                LastName = x.LastName,
                Address = x.Address,
                EmailId = x.EmailId,
                CreatedOn = x.CreatedOn,
                CreatedBy = x.CreatedBy,
                ModifiedOn = x.ModifiedOn,
                ModifiedBy = x.ModifiedBy,
                CreditMerchantID = x.CreditMerchantID,
                CreditTerminalID = x.CreditTerminalID,
                DebitMerchantID = x.DebitMerchantID,
                DebitTerminalID = x.DebitTerminalID,
                UserMerchantID = x.UserMerchantID,
                IsActive = x.IsActive,
                CustomerNumber = x.CustomerNumber,
                EcomUrl = x.EcomUrl,
                PhoneNumber = x.PhoneNumber,
                LaneNumber = x.LaneNumber,
                MerchantCategoryCode = x.MerchantCategoryCode,
                MerchantZipCode = x.MerchantZipCode,
                CountryCode = x.CountryCode,
                CurrencyCode = x.CurrencyCode,
                SystemTrace = x.SystemTrace,
                RetrievalRefNo = x.RetrievalRefNo,
                IsAdmin = x.IsAdmin,
                SellerID = x.SellerID,
                PasswordResetOn = x.PasswordResetOn,
                IsTaxesEnables = x.IsTaxesEnables,
                MunicipalTaxs = x.MunicipalTaxs,
                SaleTax = x.SaleTax,
                IsFirstTimeLogin = x.IsFirstTimeLogin,
                IsTaxAutoCalculate = x.IsTaxAutoCalculate,
                IsServiceTax = x.IsServiceTax,
                ServiceTax = x.ServiceTax,
                IsPartialAuth = x.IsPartialAuth,
                IsAllowLotoGeneration = x.IsAllowLotoGeneration,
                TokenStatus = x.TokenStatus,
                TokenCreatedDate = x.TokenCreatedDate,
                Token = x.Token,
                ReducedStateTax = x.ReducedStateTax,
                IsReducedStateTax = x.IsReducedStateTax,
                IsPFACId = x.IsPFACId,
                VISAMVV = x.VISAMVV,
                MasterCardAssignedID = x.MasterCardAssignedID
            }).ToList();
            return listofUserModel;
        }
    }
}
