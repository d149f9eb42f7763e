/*
 * Processes a refund request identified by the system trace number of an earlier transaction and
 * returns a response string. The request's message type must be a refund and it must not belong to
 * a captured auth. It is also rejected when a refund or reversal already exists under the original
 * approval's auth code. Otherwise the refund amount is worked out and checked against the original
 * total less refunds already recorded. An approved refund is built by copying fields from the
 * stored approval, adding card BIN details and passing through the lotto and response-update steps
 * before formatting. Refused cases return a fixed R00–R16 string with a code in R00 and a message
 * in R01.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using ElvibexTalriVik.Business;
using ElvibexTalriVik.DAL;
using ElvibexTalriVik.Model;
using ElvibexCertification.Utility;
using System.Linq;
using WCFGlobalBinAPI.BL;
using WCFGlobalBinAPI.Model;
using System.Security.Cryptography;

namespace ElvibexCertification.DAL
{
    public partial class DLTransactionELVIBEX
    {

        #region Refund
        /// <summary>
        /// Refund By Trace
        /// </summary>
        /// <param name="objRequestISOMessage"></param>
        /// <returns></returns>

        private string RefundByTrace(ElvibexRequest objRequestISOMessage)
        {
            string strResponse = string.Empty;
            // Convert.ToInt32 gives 0 for a null trace string and throws for an empty or
            // non-numeric one, so this parse runs before the empty check further down.
            int stan = Convert.ToInt32(objRequestISOMessage.SystemTraceAuditNumber);
            List<GetUserDetails_Result> UserDetails = null;
            object userEntryLock = new object();
            ElvibexResponseField objElvibexResponseField = new ElvibexResponseField();
            GlobalBinResp globalbinresp = new GlobalBinResp();
            GlobalBinBL blglobal = new GlobalBinBL();
            // Any other message type skips all processing and the method returns the empty string
            // set above.
            if (objRequestISOMessage.MessageTypeIdentifier.Equals(Resource1.MessageTypeRefund))
            {
                // IsCaptureRefund is given the same user and trace, and a true result ends the
                // request before the database is opened.
                if (IsCaptureRefund(Convert.ToInt32(objRequestISOMessage.SystemTraceAuditNumber), objRequestISOMessage.Userid))
                {
                    // ErrorFormatResponse builds the refusal from code "11" and the message text.
                    strResponse = ErrorFormatResponse("11", "Refund not allowed of Auth transaction");
                    return strResponse;
                }
                using (ElvibexTicketEntities _context = new ElvibexTicketEntities())
                {
                    // Only the first approved record for this user and trace is used, and only its
                    // auth code is taken here.
                    var transactionRefund = _context.TransactionInfo.Where(x => x.UserId == objRequestISOMessage.Userid && x.SystemTrace == stan && x.ApprovedOrDeclinedMessage == "Approved").Select(x => new { x.AuthCode }).FirstOrDefault();
                    // A prior refund or reversal is matched by auth code, not by trace, so one
                    // already recorded under a different trace number still blocks this refund.
                    if (_context.TransactionInfo.Where(x => x.UserId == objRequestISOMessage.Userid && (x.TransactionType == ParadigmStaticValue.CreditRefundRequest || x.TransactionType == ParadigmStaticValue.CreditReversalRequest) && x.AuthCode == transactionRefund.AuthCode).Count() > 0)
                    {
                        // Responses use an R00–R16 key=value layout joined by '&', with R00
                        // holding the code and R01 the message.
                        strResponse = "R00=05&R01=Already Refunded/Voided.&R02=&R03=&R04=&R05=&R06=&R07=&R08=&R09=&R10=&R11=&R12=&R13=&R14=&R15=&R16=";
                        return strResponse;
                    }
                    lock (userEntryLock)
                    {
                        // The user detail rows are loaded here, before the sale lookup, and the
                        // first row is read into paymentsetup below.
                        UserDetails = _context.GetUserDetails(objRequestISOMessage.Userid).ToList();
                    }
                    // This lookup matches only CreditSale records, unlike the approved-message
                    // filter used for the first lookup.
                    var resultSale = _context.TransactionInfo.Where(x => x.UserId == objRequestISOMessage.Userid && x.SystemTrace == stan && x.TransactionType == "CreditSale").Select(x => new { x.AuthCode }).FirstOrDefault();
                    // Only CreditRefundRequest rows are counted here, so this check is narrower
                    // than the refund-or-reversal check above.
                    if (_context.TransactionInfo.Where(x => x.UserId == objRequestISOMessage.Userid && x.AuthCode == resultSale.AuthCode && x.TransactionType == ParadigmStaticValue.CreditRefundRequest).Count() > 0)
                    {
                        strResponse = "R00=05&R01=Already Refunded.&R02=&R03=&R04=&R05=&R06=&R07=&R08=&R09=&R10=&R11=&R12=&R13=&R14=&R15=&R16=";
                        return strResponse;
                    }
                    var paymentsetup = UserDetails.FirstOrDefault();
                    #region TransactionInfo Table
                    // An empty trace string leaves the response empty.
                    if (string.IsNullOrEmpty(objRequestISOMessage.SystemTraceAuditNumber))
                    {
                        strResponse = "";
                    }
                    else
                    {
                        int SystemTrace = Convert.ToInt32(objRequestISOMessage.SystemTraceAuditNumber);
                        // This is the same approved record matched by the first lookup, now loaded
                        // in full so its amounts and card data can be copied.
                        var transactionInfo = _context.TransactionInfo.Where(x => x.SystemTrace == SystemTrace && x.UserId == objRequestISOMessage.Userid && x.ApprovedOrDeclinedMessage == "Approved").FirstOrDefault();
                        // Sums Total over every CreditRefundRequest row with this auth code,
                        // without a user filter, and gives null when there are none.
                        var transactiondetails = _context.TransactionInfo.Where(emp => emp.AuthCode == transactionInfo.AuthCode && emp.TransactionType == ParadigmStaticValue.CreditRefundRequest).GroupBy(emp => emp.AuthCode).Select(emp => new { AuthCode = emp.Key, Amount = emp.Sum(x => x.Total) }).FirstOrDefault();

                        // AG2 holds the amount to refund for this request.
                        double AG2 = 0;
                        // With no earlier refunds, an empty request amount refunds the full
                        // original Total, and otherwise the requested amount is used.
                        if (transactiondetails == null)
                        {
                            if (string.IsNullOrEmpty(objRequestISOMessage.TransactionAmount))
                            {
                                AG2 = Convert.ToDouble(transactionInfo.Total);
                            }
                            else if (transactiondetails == null)
                            {
                                AG2 = Convert.ToDouble(objRequestISOMessage.TransactionAmount);
                            }
                            else
                            {
                                AG2 = Convert.ToDouble(transactiondetails.Amount) + Convert.ToDouble(objRequestISOMessage.TransactionAmount);
                            }
                        }
                        else
                        {

                            // With earlier refunds, an empty request amount refunds what is left:
                            // a Total of 100 with 30 already refunded gives AG2 = 70.
                            if (string.IsNullOrEmpty(objRequestISOMessage.TransactionAmount))
                            {
                                AG2 = Convert.ToDouble(transactionInfo.Total) - Convert.ToDouble(transactiondetails.Amount);
                            }
                            else
                            {
                                AG2 = Convert.ToDouble(objRequestISOMessage.TransactionAmount);
                            }

                        }

                        // refundedSoFar is 0 when no refund rows were found.
                        double refundedSoFar = transactiondetails == null ? 0 : Convert.ToDouble(transactiondetails.Amount);

                        int stanold = Convert.ToInt32(objRequestISOMessage.SystemTraceAuditNumber);

                        // Approves only when the new amount fits within what is left and is
                        // positive. With Total 100, 30 refunded and AG2 70, the check is 100 >=
                        // 100 and passes. An AG2 of 80 fails because 110 is more than 100.
                        if (transactionInfo.Total >= refundedSoFar + AG2 && AG2 > 0)
                        {

                            // The response is filled mostly from the stored approval, while device
                            // fields, the PIN flag and the user id come from the incoming request.
                            objElvibexResponseField.ActionCode = "000-" + ParadigmStaticValue.ElvibexApprovedOrDeclinedMessage;
                            objElvibexResponseField.AuthCode = transactionInfo.AuthCode;
                            objElvibexResponseField.StateTax = Convert.ToDouble(transactionInfo.SalesTax);
                            objElvibexResponseField.SalesTax = Convert.ToDouble(transactionInfo.SalesTax);
                            objElvibexResponseField.MunicipalTax = Convert.ToDouble(transactionInfo.MuncipalTax);
                            // The base amount is the refund total less the original taxes and tip.
                            // With AG2 50, municipal tax 2, sales tax 3, service tax 0 and tip 5,
                            // it gives "40".
                            objElvibexResponseField.TransactionAmount = Convert.ToString(Convert.ToDouble(AG2) - Convert.ToDouble(transactionInfo.MuncipalTax) - Convert.ToDouble(transactionInfo.SalesTax) - Convert.ToDouble(transactionInfo.ServiceTax) - Convert.ToDouble(transactionInfo.TipAmount));
                            // Total carries the full refund amount, and TransactionAmount above
                            // carries the amount after deductions.
                            objElvibexResponseField.Total = Convert.ToDouble(AG2);
                            objElvibexResponseField.StateTaxPercent = Convert.ToDecimal(transactionInfo.StateTaxPercent);
                            objElvibexResponseField.MuncipalTaxPercent = Convert.ToDecimal(transactionInfo.MunicipalTaxPercent);
                            objElvibexResponseField.NonTaxableAmount = Convert.ToDouble(transactionInfo.NonTaxableTransAmount);
                            objElvibexResponseField.ServiceTax = Convert.ToDouble(transactionInfo.ServiceTax);
                            objElvibexResponseField.ServiceTaxPercent = transactionInfo.ServiceTaxPercent;
                            objElvibexResponseField.ReducedStateTax = Convert.ToDecimal(transactionInfo.ReducedStateTax);
                            objElvibexResponseField.FoodTransactionAmount = transactionInfo.FoodTransactionAmount;
                            objElvibexResponseField.ApprovedOrDeclinedMessage = ParadigmStaticValue.ElvibexApprovedOrDeclinedMessage;
                            objElvibexResponseField.ResponseCode = "00";
                            // Date uses UTC in yyMMddHHmmss form, while TransmissionDateTime below
                            // uses local time in the default string format.
                            objElvibexResponseField.Date = DateTime.UtcNow.ToString("yyMMddHHmmss");
                            objElvibexResponseField.Host = ParadigmStaticValue.Host;
                            objElvibexResponseField.MerchantID = transactionInfo.MerchantID;
                            objElvibexResponseField.TerminalId = transactionInfo.TerminalID;
                            objElvibexResponseField.Time = DateTime.UtcNow.TimeOfDay.ToString(ParadigmStaticValue.TimeFormathhmmss);
                            objElvibexResponseField.UserID = objRequestISOMessage.Userid;
                            objElvibexResponseField.OrderNumber = transactionInfo.OrderNumber;
                            objElvibexResponseField.SystemTrace = Convert.ToString(SystemTrace);
                            // The response is marked as a CreditRefundRequest, which is the type
                            // the duplicate checks above look for.
                            objElvibexResponseField.TransactionType = ParadigmStaticValue.CreditRefundRequest;
                            objElvibexResponseField.PaymentMode = "None";
                            objElvibexResponseField.PosEntryPinCapabilityMode = transactionInfo.PosEntryPinCapabilityMode;
                            objElvibexResponseField.AdditionalAmount = transactionInfo.AdditionalAmount;
                            objElvibexResponseField.TransmissionDateTime = DateTime.Now.ToString();
                            objElvibexResponseField.CardIssuer = transactionInfo.CardIssuer;
                            objElvibexResponseField.CardDigits = transactionInfo.CardNumber;
                            objElvibexResponseField.InvoiceNumber = transactionInfo.InvoiceNumber;
                            objElvibexResponseField.FirstName = transactionInfo.FirstName;
                            objElvibexResponseField.LastName = transactionInfo.LastName;
                            objElvibexResponseField.EMailId = transactionInfo.EMailId;
                            objElvibexResponseField.Description = objElvibexResponseField.Description;
                            objElvibexResponseField.CompanyName = objElvibexResponseField.CompanyName;
                            objElvibexResponseField.RetrievalRefNo = transactionInfo.RetrievalReferenceNumber;
                            objElvibexResponseField.AccountNumber = transactionInfo.AccountNumber;
                            objElvibexResponseField.ExpiryDate = transactionInfo.CardExpiryDate;
                            objElvibexResponseField.TipAmount = transactionInfo.TipAmount;
                            objElvibexResponseField.DeviceModel = objRequestISOMessage.DeviceModel;
                            objElvibexResponseField.DeviceSerialNo = objRequestISOMessage.DeviceSerialNo;
                            objElvibexResponseField.ActualCardType = transactionInfo.ActualCardType;
                            objElvibexResponseField.ActualCardIssuer = transactionInfo.ActualCardIssuer;
                            objElvibexResponseField.AcquirerRefData = transactionInfo.AcquirerRefData;
                            objElvibexResponseField.CardEntryMode = transactionInfo.CardEntryMode;
                            objElvibexResponseField.AID = transactionInfo.AID;
                            objElvibexResponseField.APPLabel = transactionInfo.APPLabel;
                            objElvibexResponseField.IAD = transactionInfo.IAD;
                            objElvibexResponseField.TVR = transactionInfo.TVR;
                            objElvibexResponseField.TSI = transactionInfo.TSI;
                            objElvibexResponseField.PinFlag = objRequestISOMessage.PinFlag;
                            objElvibexResponseField.ApplicationType = transactionInfo.ApplicationType;
                            objElvibexResponseField.Amextransactionid = transactionInfo.ElvibexTranscionId;
                            objElvibexResponseField.ApprovalCode = transactionInfo.ApprovalCode;
                            objElvibexResponseField.PosData = transactionInfo.Posdata;
                            objElvibexResponseField.EMVData = transactionInfo.EmvData;
                            objElvibexResponseField.ProcessingCode = transactionInfo.ProcessingCode;
                            objElvibexResponseField.MessageTypeID = transactionInfo.MessageTypeID;
                            objElvibexResponseField.DebitType = objElvibexResponseField.DebitType;
                            objElvibexResponseField.AllowLotoGeneration = false;
                            objElvibexResponseField.ActionCode = "000-Approved";
                            // The stored account number is decrypted here, and the BIN lookup runs
                            // only when the result is non-empty.
                            if (!string.IsNullOrEmpty(EncryptManager.Decrypt(objElvibexResponseField.AccountNumber)))
                            {
                                globalbinresp = blglobal.GetGlobalBinDetail(EncryptManager.Decrypt(objElvibexResponseField.AccountNumber));
                                // BIN fields are copied only when the lookup supplies them, so a
                                // card not found keeps the default values.
                                if(globalbinresp.DetailCardIndicator != null)
                                {
                                    objElvibexResponseField.DetailCardIndicator = globalbinresp.DetailCardIndicator.Value;
                                }
                                if(globalbinresp.DetailCardProduct != null)
                                {
                                    objElvibexResponseField.DetailCardProduct = globalbinresp.DetailCardProduct.Value;
                                }
                            }
                            objElvibexResponseField.AdditionalResponseData = transactionInfo.AdditionalResponseData;
                            GenerateNAssignLotto objGenerateNAssignLotto = new GenerateNAssignLotto();   
                            // The returned object replaces the response, and its TransactionID is
                            // what the next call uses, so these two calls must stay in this order.
                            objElvibexResponseField = objGenerateNAssignLotto.UpdateTransactionNAssignLotto(objElvibexResponseField);
                            objGenerateNAssignLotto.UpdateTransactionResponse(objElvibexResponseField.TransactionID, objElvibexResponseField);
                            // The response string is formatted only after both update calls have
                            // run on the response.
                            strResponse = FormatResponse(objElvibexResponseField);
                        }
                        else if (transactionInfo.TransactionAmount < AG2)
                        {

                            // A missing request amount is filled in from the original
                            // TransactionAmount before the comparison below.
                            if (objRequestISOMessage.TransactionAmount == "" || objRequestISOMessage.TransactionAmount == null)
                            {
                                objRequestISOMessage.TransactionAmount = Convert.ToString(transactionInfo.TransactionAmount);
                            }
                            // A request equal to the original TransactionAmount is reported as
                            // already refunded.
                            if (transactionInfo.TransactionAmount == Convert.ToDouble(objRequestISOMessage.TransactionAmount))
                            {
                                strResponse = "R00=11&R01=Already Refunded.&R02=&R03=&R04=&R05=&R06=&R07=&R08=&R09=&R10=&R11=&R12=&R13=&R14=&R15=&R16=";
                            }
                            else if (transactionInfo.TransactionAmount < AG2)
                            {

                                AG2 = Convert.ToDouble(transactionInfo.TransactionAmount) - Convert.ToDouble(AG2);
                                // The message quotes the original TransactionAmount as the most
                                // that can be refunded.
                                strResponse = "R00=11&R01= Your can Refund only $" + transactionInfo.TransactionAmount + ".&R02=&R03=&R04=&R05=&R06=&R07=&R08=&R09=&R10=&R11=&R12=&R13=&R14=&R15=&R16=";
                            }
                        }
                        else
                        {
                            // Covers the remaining refusals, such as an AG2 of zero or less when
                            // the original TransactionAmount is not below it.
                            strResponse = "R00=11&R01=Already Refunded.&R02=&R03=&R04=&R05=&R06=&R07=&R08=&R09=&R10=&R11=&R12=&R13=&R14=&R15=&R16=";
                        }
                    }
                    #endregion
                }
            }
           
            // Callers get an empty string when the message type is wrong or the trace is empty.
            return strResponse;
        }
        #endregion
    }
}
