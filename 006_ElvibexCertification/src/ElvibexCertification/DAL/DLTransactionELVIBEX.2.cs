/*
 * Checks ticket-only transactions for refund and void eligibility, and captures an earlier
 * approved credit sale found by its system trace number. IsCaptureRefund and IsCaptureVoid each
 * open their own ElvibexTicketEntities context and return a yes/no answer from TransactionInfo
 * rows filtered by trace, user, approval text and AcquirerRefData. CaptureByTrace first runs guard
 * queries for already voided or refunded, unknown trace and already captured sales. It then builds
 * an ElvibexResponseField from the stored transaction, its TransactionResponse row and values from
 * the request. It passes that field to GenerateNAssignLotto to update the stored transaction and
 * response, and returns the formatted reply string. In all three methods an AcquirerRefData of "2"
 * on a sale is treated as already captured.
 */
using ElvibexTalriVik;
using ElvibexTalriVik.Business;
using ElvibexTalriVik.DAL;
using ElvibexTalriVik.Model;
using ElvibexCertification.Utility;
using WCFGlobalBinAPI.BL;
using WCFGlobalBinAPI.Model;
using ElvaDor.Utility;
using System;
using System.Collections.Generic;
using System.Data.Entity.Core.Objects;
using System.Globalization;
using System.Linq;

namespace ElvibexCertification.DAL
{
    public partial class DLTransactionELVIBEX
    {
        #region Refund/ Void Check, for Ticket Only request type

        /// <summary>
        /// Returns true when the user has an approved CreditSale with this trace whose
        /// AcquirerRefData is "0". No matching row, including an empty table, gives false.
        /// </summary>
        public bool IsCaptureRefund(int stan, int userId)
        {
            bool result = false;
            using (ElvibexTicketEntities elvibexTicketEntities = new ElvibexTicketEntities())
            {
                // FirstOrDefault serves only as an existence test here; none of the row's fields
                // are read.
                var checkreport =
                    (elvibexTicketEntities.TransactionInfo.Where(
                        x =>
                            x.SystemTrace == stan && x.UserId == userId && x.ApprovedOrDeclinedMessage == "Approved" &&
                            x.AcquirerRefData == "0" && x.TransactionType == "CreditSale"))
                        .FirstOrDefault();
                if (checkreport != null)
                {
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// Returns true when an approved row with this trace and user exists, and some row of the
        /// same user sharing its AuthCode has AcquirerRefData "2" or is a refund or reversal
        /// request. The approved row itself can satisfy the second test, since it is not excluded
        /// from that query.
        /// </summary>
        public bool IsCaptureVoid(int stan, int userId)
        {
            bool result = false;
            using (ElvibexTicketEntities elvibexTicketEntities = new ElvibexTicketEntities())
            {
                List<TransactionInfo> txnInfo =
                    (elvibexTicketEntities.TransactionInfo.Where(
                        x2 =>
                            x2.UserId == userId
                            && x2.SystemTrace == stan &&
                            x2.ApprovedOrDeclinedMessage.Equals("Approved"))).ToList();
                // When no approved row matches the trace, the method returns false without running
                // the AuthCode query.
                if (txnInfo.Count() > 0)
                {
                    // Only the first returned row's AuthCode is checked. If several approved rows
                    // share the trace, the row checked depends on the order the query returns.
                    TransactionInfo check1 = txnInfo.FirstOrDefault();

                    {
                        if ((elvibexTicketEntities.TransactionInfo.Where(
                            x =>
                                x.AuthCode == check1.AuthCode && x.UserId == userId &&
                                (x.AcquirerRefData == "2"
                                 || x.TransactionType == ParadigmStaticValue.CreditRefundRequest
                                 || x.TransactionType == ParadigmStaticValue.CreditReversalRequest
                                )).ToList()).Count() > 0)
                        {
                            result = true;
                        }

                    }
                }
            }
            return result;
        }


        /// <summary>
        /// Captures the approved CreditSale identified by the request's trace and user, and returns
        /// a formatted reply string. A rejected request returns an error reply with code 05
        /// instead.
        /// </summary>
        private string CaptureByTrace(ElvibexRequest objRequestISOMessage)
        {
            string responseMessage1 = string.Empty;
            // A null trace converts to 0, which matches no stored trace here. A non-numeric trace
            // makes Convert.ToInt32 throw.
            int stan = Convert.ToInt32(objRequestISOMessage.SystemTraceAuditNumber);
            List<GetUserDetails_Result> list = null; ;
            GlobalBinResp globalBinResp = new GlobalBinResp();
            GlobalBinBL globalBinBL = new GlobalBinBL();
            object objVarRef = new object();
            using (var elvibexTicket = new ElvibexTicketEntities())
            {
                // Only AuthCode and AcquirerRefData are projected, because the guards below need
                // nothing else from the original sale.
                var authCode = elvibexTicket.TransactionInfo.Where(x =>
                x.SystemTrace == stan && x.UserId == objRequestISOMessage.Userid
                && x.ApprovedOrDeclinedMessage == "Approved" && x.TransactionType == "CreditSale")
                .Select(x => new { x.AuthCode, x.AcquirerRefData }).FirstOrDefault();
                // Any refund or reversal row with the same user and auth code rejects the capture
                // with the fixed reply below. Because of the && short circuit, this query runs
                // only when a sale was found.
                if (authCode != null && (elvibexTicket.TransactionInfo.Where(x => x.UserId == objRequestISOMessage.Userid && x.AuthCode == authCode.AuthCode
                && (x.TransactionType == ParadigmStaticValue.CreditReversalRequest
                || x.TransactionType == ParadigmStaticValue.CreditRefundRequest)).Count() > 0))
                {
                    responseMessage1 = "R00=05&R01=Already Voided/Refunded.&R02=&R03=&R04=&R05=&R06=&R07=&R08=&R09=&R10=&R11=&R12=&R13=&R14=&R15=&R16=";
                    return responseMessage1;
                }
                // No approved CreditSale for this trace and user means the trace is reported as
                // invalid.
                if (authCode == null)
                {
                    return responseMessage1 =
                        responseMessage1 = ErrorFormatResponse("05", Resource1.InvalidTrace);
                }
                // The sale found by trace is already marked "2", so it cannot be captured again.
                if (authCode.AcquirerRefData == "2")
                {
                    return responseMessage1 =
                        responseMessage1 = ErrorFormatResponse("05", Resource1.TransactionAlreadyCaptured);
                }
                if (authCode != null)
                {
                    // Also rejects the capture when a CreditSale row sharing the auth code is
                    // already marked "2", even though the first sale found by trace was not.
                    if (elvibexTicket.TransactionInfo.Where(x => x.AuthCode == authCode.AuthCode && x.AcquirerRefData == "2"
                && x.UserId == objRequestISOMessage.Userid && x.ApprovedOrDeclinedMessage == "Approved" && x.TransactionType == "CreditSale").ToList().Count > 0)
                    {
                        return responseMessage1 =
                        responseMessage1 = ErrorFormatResponse("05", Resource1.TransactionAlreadyCaptured);
                    }
                }
                lock (objVarRef)
                {
                    // The first row of GetUserDetails supplies the user's SystemTrace counter,
                    // which is stamped on this capture.
                    list = elvibexTicket.GetUserDetails(objRequestISOMessage.Userid).ToList();
                }
                GetUserDetails_Result gethUserDetails = list.FirstOrDefault();

                int systemTrace = 0;
                systemTrace = gethUserDetails.SystemTrace;
                // Keeps the trace within six digits. For example, 1000000 wraps to 1, while 999999
                // is kept as is.
                if (systemTrace > 999999)
                {
                    systemTrace = 1;
                }
                systemTrace.ToString().PadLeft(6, '0');
                // Re-reads the full transaction row by trace without a transaction-type filter,
                // skipping rows already marked "2". Every copied field below comes from this row.
                var transactionDetails = elvibexTicket.TransactionInfo.Where(x =>
                x.SystemTrace == stan && x.UserId == objRequestISOMessage.Userid
                && x.ApprovedOrDeclinedMessage == "Approved" && x.AcquirerRefData != "2").FirstOrDefault();
                if (transactionDetails == null)
                {
                    // Returns InvalidTrace when the only approved rows for this trace are already
                    // marked "2".
                    return responseMessage1 = ErrorFormatResponse("05", Resource1.InvalidTrace);
                }
                // The matching response row supplies only ResponseCode, which is copied further
                // down.
                var transactionResponceDetails = elvibexTicket.TransactionResponse.Where(p => p.TransactionID.Equals(transactionDetails.TransactionID)).FirstOrDefault();
                var responce = new ElvibexResponseField();
                {
                    responce.ActionCode = "000-Approved";
                    responce.ApprovedOrDeclinedMessage = transactionDetails.ApprovedOrDeclinedMessage;
                    responce.AuthCode = transactionDetails.AuthCode;
                    responce.Date = DateTime.UtcNow.ToString("yyMMddHHmmss");
                    responce.Host = ParadigmStaticValue.Host;
                    responce.MerchantID = transactionDetails.MerchantID;
                    responce.TerminalId = transactionDetails.TerminalID;
                    responce.Time = DateTime.UtcNow.TimeOfDay.ToString(ParadigmStaticValue.TimeFormathhmmss);
                    // The base total is the request's AmountOfTransaction when it is given, and
                    // the stored Total otherwise.
                    var total = string.IsNullOrEmpty(objRequestISOMessage.AmountOfTransaction) ? Convert.ToDouble(transactionDetails.Total)
                        : Convert.ToDouble(objRequestISOMessage.AmountOfTransaction);
                    // A negative ReducedStateTax in the request adds the stored reduced tax. For
                    // example, with an empty request amount, a stored Total of 10.00 and a stored
                    // reduced tax of 0.50, the total becomes 10.50.
                    if (objRequestISOMessage.ReducedStateTax < 0)
                    {
                        total = total + Convert.ToDouble(transactionDetails.ReducedStateTax);
                    }

                    // From here on, a request value is used only when it is greater than zero. A
                    // zero or negative value falls back to the stored transaction's value.
                    responce.SalesTax = objRequestISOMessage.SalesTax > 0 ? objRequestISOMessage.SalesTax : Convert.ToDouble(transactionDetails.SalesTax);
                    responce.StateTax = objRequestISOMessage.SalesTax > 0 ? objRequestISOMessage.SalesTax : Convert.ToDouble(transactionDetails.SalesTax);
                    responce.MunicipalTax = objRequestISOMessage.MunicipalTax > 0 ? objRequestISOMessage.MunicipalTax : Convert.ToDouble(transactionDetails.MuncipalTax);
                    responce.TransactionAmount = string.IsNullOrEmpty(objRequestISOMessage.RequestTransactionAmount) ? Convert.ToString(transactionDetails.TransactionAmount) : objRequestISOMessage.RequestTransactionAmount;
                    // Adds the tip and the five non-taxable amounts from the request to the base
                    // total. For example, a base of 10.50 with a tip of 2 and NonTaxable1 of 1
                    // gives 13.50.
                    responce.Total = total + Convert.ToDouble(objRequestISOMessage.TipAmount)
                        + objRequestISOMessage.NonTaxable1 + objRequestISOMessage.NonTaxable2
                     + objRequestISOMessage.NonTaxable3 + objRequestISOMessage.NonTaxable4 + objRequestISOMessage.NonTaxable5;

                    responce.StateTaxPercent = objRequestISOMessage.StateTaxPercent > 0 ?
                        objRequestISOMessage.StateTaxPercent : Convert.ToDecimal(transactionDetails.StateTaxPercent);

                    responce.MunicipalTaxPercent = objRequestISOMessage.MunicipalTaxPercent > 0 ?
                        objRequestISOMessage.MunicipalTaxPercent : Convert.ToDecimal(transactionDetails.MunicipalTaxPercent);
                    responce.NonTaxableAmount = objRequestISOMessage.TransAmtWithoutTax > 0 ? objRequestISOMessage.TransAmtWithoutTax
                        : Convert.ToDouble(transactionDetails.NonTaxableTransAmount);
                    responce.ServiceTax = objRequestISOMessage.ServiceTaxAmount > 0 ? objRequestISOMessage.ServiceTaxAmount : Convert.ToDouble(transactionDetails.ServiceTax);
                    responce.ServiceTaxPercent = objRequestISOMessage.ServiceTaxPercent > 0 ? objRequestISOMessage.ServiceTaxPercent : transactionDetails.ServiceTaxPercent;
                    responce.ReducedStateTax = objRequestISOMessage.ReducedStateTax > 0 ? objRequestISOMessage.ReducedStateTax : Convert.ToDecimal(transactionDetails.ReducedStateTax);
                    responce.FoodTransactionAmount = objRequestISOMessage.FoodTransactionAmount > 0 ? objRequestISOMessage.FoodTransactionAmount : transactionDetails.FoodTransactionAmount;

                    responce.TipAmount = Convert.ToDecimal(objRequestISOMessage.TipAmount);
                    responce.UserID = transactionDetails.UserId;
                    // The order number is built from the user's wrapped trace counter rather than
                    // from the original sale's trace.
                    responce.OrderNumber = Miscellaneous.GetOrderNumber(systemTrace, responce.TerminalId);
                    // SystemTrace carries the new counter value. The original sale's trace goes
                    // into OpenSystemTrace further down.
                    responce.SystemTrace = Convert.ToString(systemTrace);
                    responce.TransactionType = Convert.ToString(transactionDetails.TransactionType);
                    responce.PaymentMode = Convert.ToString(transactionDetails.PaymentMode);
                    responce.PosEntryPinCapabilityMode = Convert.ToString(transactionDetails.PosEntryPinCapabilityMode);
                    responce.AdditionalAmount = transactionDetails.AdditionalAmount;
                    // TransmissionDateTime and DateLocalTransmission use local time, while Date
                    // and Time above use UTC.
                    responce.TransmissionDateTime = DateTime.Now.ToString();
                    responce.CardIssuer = transactionDetails.CardIssuer;
                    responce.CardDigits = transactionDetails.CardNumber;
                    responce.InvoiceNumber = transactionDetails.InvoiceNumber;
                    responce.FirstName = transactionDetails.FirstName;
                    responce.LastName = transactionDetails.LastName;
                    responce.EMailId = transactionDetails.EMailId;
                    responce.Description = transactionDetails.Description;
                    responce.CompanyName = transactionDetails.CompanyName;
                    responce.RetrievalRefNo = transactionDetails.RetrievalReferenceNumber;
                    responce.AccountNumber = transactionDetails.AccountNumber;
                    responce.ExpiryDate = transactionDetails.CardExpiryDate;
                    responce.DeviceModel = transactionDetails.DeviceModel;
                    responce.DeviceSerialNo = transactionDetails.DeviceSerialNo;
                    responce.ActualCardType = transactionDetails.ActualCardType;
                    responce.ActualCardIssuer = transactionDetails.ActualCardIssuer;
                    responce.CardEntryMode = transactionDetails.CardEntryMode;
                    responce.AID = transactionDetails.AID;
                    responce.APPLabel = transactionDetails.APPLabel;
                    responce.IAD = transactionDetails.IAD;
                    responce.TVR = transactionDetails.TVR;
                    responce.TSI = transactionDetails.TSI;
                    responce.PinFlag = Convert.ToInt32(transactionDetails.PinFlag);
                    responce.ApplicationType = "EMV";
                    responce.Amextransactionid = transactionDetails.ElvibexTranscionId;
                    responce.ApprovalCode = transactionDetails.ApprovalCode;
                    responce.PosData = transactionDetails.Posdata;
                    responce.EMVData = transactionDetails.EmvData;
                    responce.ProcessingCode = transactionDetails.ProcessingCode;
                    responce.MessageTypeID = transactionDetails.MessageTypeID;
                    responce.ServerId = objRequestISOMessage.ServerId;

                    // Formatting and then parsing back drops the fractional seconds, so
                    // DateLocalTransmission holds whole seconds only.
                    string strOnlyDate = DateTime.Now.ToString("yyMMddHHmmss");
                    responce.DateLocalTransmission = DateTime.ParseExact(strOnlyDate, "yyMMddHHmmss", CultureInfo.InvariantCulture);
                    responce.DebitType = transactionDetails.DebitType;
                    responce.CountryCode = transactionDetails.CountryCode;
                    responce.AllowLotoGeneration = objRequestISOMessage.AllowLotoGeneration;
                    responce.ResponseCode = transactionResponceDetails.ResponseCode;
                    // Marking the record "2" makes any later capture of the same trace or auth
                    // code hit the already-captured guards above.
                    responce.AcquirerRefData = "2";
                    responce.TalriVikRequesttype = objRequestISOMessage.TalriVikRequesttype;
                    responce.NonTaxable1 = objRequestISOMessage.NonTaxable1;
                    responce.NonTaxable2 = objRequestISOMessage.NonTaxable2;
                    responce.NonTaxable3 = objRequestISOMessage.NonTaxable3;
                    responce.NonTaxable4 = objRequestISOMessage.NonTaxable4;
                    responce.NonTaxable5 = objRequestISOMessage.NonTaxable5;
                    responce.NonTaxable1desc = objRequestISOMessage.NonTaxable1desc;
                    responce.NonTaxable2desc = objRequestISOMessage.NonTaxable2desc;
                    responce.NonTaxable3desc = objRequestISOMessage.NonTaxable3desc;
                    responce.NonTaxable4desc = objRequestISOMessage.NonTaxable4desc;
                    responce.NonTaxable5desc = objRequestISOMessage.NonTaxable5desc;
                    responce.ElvibexSafeKey = transactionDetails.CAVV;
                    responce.ECI = transactionDetails.ECI;
                    responce.XID = transactionDetails.XID;
                    // Records the original sale's date, in M/d/yyyy form, and its trace, so the
                    // capture reply refers back to the sale.
                    if (!string.IsNullOrEmpty(Convert.ToString(transactionDetails.TransactionDateTime)) ||
                        !string.IsNullOrEmpty(Convert.ToString(transactionDetails.SystemTrace)))
                    {
                        responce.OpenDate = Convert.ToString($"{(transactionDetails.TransactionDateTime):M/d/yyyy}");
                        responce.OpenSystemTrace = Convert.ToString(transactionDetails.SystemTrace);

                    }

                    // The stored account number is decrypted to look up BIN details. Card
                    // indicator and product are copied only when the lookup returns values, so
                    // null results leave the response's defaults in place.
                    if (!string.IsNullOrEmpty((EncryptManager.Decrypt(responce.AccountNumber))))
                    {
                        globalBinResp = globalBinBL.GetGlobalBinDetail(EncryptManager.Decrypt(responce.AccountNumber));
                        if (globalBinResp.DetailCardIndicator != null)
                        {
                            responce.DetailCardIndicator = globalBinResp.DetailCardIndicator.Value;
                        }
                        if (globalBinResp.DetailCardProduct != null)
                        {
                            responce.DetailCardProduct = globalBinResp.DetailCardProduct.Value;
                        }
                    }
                    // UpdateTransactionNAssignLotto returns the field object used from here on.
                    // The TransactionID passed to UpdateTransactionResponse is read from that
                    // returned object, so these two calls must stay in this order.
                    GenerateNAssignLotto captureTransaction = new GenerateNAssignLotto();
                    responce = captureTransaction.UpdateTransactionNAssignLotto(responce);
                    captureTransaction.UpdateTransactionResponse(responce.TransactionID, responce);
                    // FormatResponse turns the completed field object into the reply string
                    // returned to the caller.
                    return responseMessage1 = FormatResponse(responce);
                }
            }
        }


        #endregion
    }
}
