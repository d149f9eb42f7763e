/*
 * Checks and performs captures of approved credit sales that are stored in the restaurant
 * database, looking them up by system trace number and user. The two boolean helpers answer single
 * questions about a trace: whether an uncaptured approved sale exists, and whether a sale was
 * already captured, refunded or reversed. CaptureByTrace first rejects traces that are unknown,
 * refunded, reversed or already captured, each with an "05" error response. Otherwise it copies
 * the stored sale into a response marked as captured, with the request's tip added to the total
 * and a fresh trace number from the user's details. It hands that response to the lotto update
 * and, for large sales, emails the merchant.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ElvibexRestaurant;
using ElvibexRestaurant.DAL;
using ElvibexRestaurant.Model;
using System.Globalization;
using WCFGlobalBinAPI.BL;
using WCFGlobalBinAPI.Model;
using ElvaDor.Utility;
using ElvibexCertification.Utility;
using ElvibexRestaurant.Business;
using WCFGlobalBinAPI.Utility;
using System.Data.SqlClient;

namespace ElvibexCertification.DAL
{
    //To handle DL related activities
    public partial class DLTransactionELVIBEX
    {
        //Added to check if any captured record exist.
        // Named apart from the ticket service's IsCaptureRefund(int, int): both are on this one
        // class, and this one looks in the restaurant database.
        public bool IsCaptureRefundRestaurant(int stan, int userId)
        {
            // Stays false unless the query finds a matching row, so an unknown trace or user gives
            // false rather than an error.
            bool result = false;
            using (var db = new ElvibexRestaurantEntities())
            {
                // Matches only approved "CreditSale" rows whose AcquirerRefData is "0", the value
                // that marks a sale not yet captured; rows marked "2" or with any other value are
                // ignored.
                var trans = db.TransactionInfo.Where(x => x.SystemTrace == stan && x.UserId == userId && x.ApprovedOrDeclinedMessage == "Approved"
                 && x.AcquirerRefData == "0" && x.TransactionType == "CreditSale").FirstOrDefault();
                if (trans != null)
                    result = true;
            }
            return result;
        }

        // The restaurant database's counterpart of the ticket service's IsCaptureVoid(int, int):
        // true when the approved transaction on this trace already has a captured row
        // (AcquirerRefData "2") or a refund or reversal sharing its auth code for the same user.
        public bool IsCaptureVoidRestaurant(int stan, int userId)
        {
            // Stays false when no approved row exists on this trace, so an unknown trace is never
            // reported as captured or voided.
            bool result = false;
            using (var db = new ElvibexRestaurantEntities())
            {
                // Takes the first approved row on the trace whatever its transaction type; its
                // auth code is the key used to find related rows.
                var check1 = db.TransactionInfo.Where(x => x.UserId == userId && x.SystemTrace == stan
                 && x.ApprovedOrDeclinedMessage.Equals("Approved")).FirstOrDefault();
                // The second query ignores the trace number and looks for any row of this user
                // sharing the auth code, so a capture or refund recorded under a different trace
                // still counts.
                if (check1 != null && db.TransactionInfo.Where(x => x.AuthCode == check1.AuthCode && x.UserId == userId
                 && (x.AcquirerRefData == "2" || x.TransactionType == ParadigmStaticValue.CreditRefundRequest
                 || x.TransactionType == ParadigmStaticValue.CreditReversalRequest)).Count() > 0)
                    result = true;
            }
            return result;
        }

        //Added to avoid capture the aleady captured data by using trace no.
        private string CaptureByTrace(ElvibexRequest objRequestISOMessage)
        {
            // Convert.ToInt32 throws on a non-numeric trace, and a null trace becomes 0.
            var stan = Convert.ToInt32(objRequestISOMessage.SystemTraceAuditNumber);
            GlobalBinResp globalBinResp = new GlobalBinResp();
            GlobalBinBL globalBinBL = new GlobalBinBL();
            // The heartbeat is written before any validation, so it is recorded even for requests
            // that are then rejected.
            WriteTerminalHeartBeat(objRequestISOMessage);
            string responseMessage = string.Empty;
            // The count is judged in two cases below: zero means the trace is unknown, and more
            // than one means it was already voided or refunded; exactly one lets the capture go
            // on.
            var CaptureCount = ElvaDor.BL.CardConnectBL.CapturedCountCheck(stan, objRequestISOMessage.Userid);
            if (CaptureCount == 0)
            {
                return ErrorFormatResponse("05", Resource1.InvalidTrace);
            }
            //Added for refund already refunded or voided
            if (CaptureCount > 1)
            {
                // A fixed response of 17 pipe-free fields, R00 through R16: code "05", the message
                // in R01 and every other field empty.
                return "R00=05&R01=Already Voided/Refunded.&R02=&R03=&R04=&R05=&R06=&R07=&R08=&R09=&R10=&R11=&R12=&R13=&R14=&R15=&R16=";
            }

            using (var db = new ElvibexRestaurantEntities())
            {
                // Finds the approved "CreditSale" on the trace and keeps only its auth code and
                // capture marker, which drive the checks that follow.
                var authCode = db.TransactionInfo.Where(x => x.SystemTrace == stan && x.UserId == objRequestISOMessage.Userid && x.ApprovedOrDeclinedMessage == "Approved"
             && x.TransactionType == "CreditSale")
             .Select(x => new { x.AuthCode, x.AcquirerRefData }).FirstOrDefault();

                // A trace whose only approved row is not a CreditSale, such as a refund, fails
                // here even though the count check passed.
                if (authCode == null)
                {
                    return responseMessage = ErrorFormatResponse("05", Resource1.InvalidTrace);
                }

                // Refunds and reversals are matched by auth code and user rather than by trace,
                // because they carry their own trace numbers.
                var isRefund = db.TransactionInfo.Where(x => x.UserId == objRequestISOMessage.Userid
                                                           && x.AuthCode == authCode.AuthCode
                                                           && (x.TransactionType == "CreditReversalRequest" || x.TransactionType == ParadigmStaticValue.CreditRefundRequest)).Count();
                if (isRefund > 0)
                {
                    responseMessage = "R00=05&R01=Already Voided/Refunded.&R02=&R03=&R04=&R05=&R06=&R07=&R08=&R09=&R10=&R11=&R12=&R13=&R14=&R15=&R16=";

                    return responseMessage;
                }

                // AcquirerRefData "2" marks a sale that has already been captured; the response
                // below sets the same value on the capture. IsCaptureRefundRestaurant treats "0" as a sale
                // that is not yet captured.
                if (authCode.AcquirerRefData == "2")
                {
                    // The sale found on this trace is itself already marked captured.
                    return responseMessage = ErrorFormatResponse("05", Resource1.TransactionAlreadyCaptured);
                }

                if (authCode != null)
                {
                    // Catches another approved CreditSale with the same auth code that is already
                    // marked captured, even when that row is on a different trace.
                    if (db.TransactionInfo.Where(x => x.AuthCode == authCode.AuthCode && x.AcquirerRefData == "2" && x.UserId == objRequestISOMessage.Userid
                  && x.ApprovedOrDeclinedMessage == "Approved"
                  && x.TransactionType == "CreditSale").ToList().Count > 0)
                    {
                        return responseMessage = ErrorFormatResponse("05", Resource1.TransactionAlreadyCaptured);
                    }
                }

                // The user's details supply the trace number for the capture response; an empty
                // result would leave row null and fail on the next read.
                List<GetUserDetails_Result> lstData = null;
                object lockObj = new object();
                lock (lockObj)
                    lstData = db.GetUserDetails(objRequestISOMessage.Userid).ToList();

                GetUserDetails_Result row = lstData.FirstOrDefault();
                var systemTrace = 0;
                // The new trace number comes from the user's stored counter, not from the
                // request's stan.
                systemTrace = row.SystemTrace;
                // Keeps the trace within six digits: a stored 1000000 becomes 1, while 999999
                // passes unchanged.
                if (systemTrace > 999999)
                {
                    systemTrace = 1;
                }
                // Unlike the earlier lookup, this does not filter on transaction type; it takes
                // the first approved row on the trace not yet marked "2".
                var transactionDetails = db.TransactionInfo.Where(x => x.SystemTrace == stan
                                                               && x.UserId == objRequestISOMessage.Userid
                                 && x.ApprovedOrDeclinedMessage == "Approved" && x.AcquirerRefData != "2").FirstOrDefault();

                if (transactionDetails == null)
                {
                    responseMessage = ErrorFormatResponse("05", Resource1.InvalidTrace);
                    return responseMessage;
                }

                // Reads the stored host response for the same transaction so its ResponseCode can
                // be copied into the capture response.
                var transactionresponseDetails = db.TransactionResponse
                    .Where(p => p.TransactionID
                    .Equals(transactionDetails.TransactionID)).FirstOrDefault();

                var objResponse = new ElvibexResponseField();

                // The capture is always reported as approved; the remaining fields are copied from
                // the stored sale.
                objResponse.ActionCode = "000-Approved";
                objResponse.ApprovedOrDeclinedMessage = transactionDetails.ApprovedOrDeclinedMessage;
                objResponse.AuthCode = transactionDetails.AuthCode;
                // Date is in UTC, while TransmissionDateTime and DateLocalTransmission below use
                // local time.
                objResponse.Date = DateTime.UtcNow.ToString("yyMMddHHmmss");
                objResponse.Host = ParadigmStaticValue.Host;
                objResponse.MerchantID = transactionDetails.MerchantID;
                objResponse.MunicipalTax = Convert.ToDouble(transactionDetails.MuncipalTax);
                objResponse.SalesTax =  Convert.ToDouble(transactionDetails.SalesTax);
                objResponse.TerminalId = (Convert.ToString(transactionDetails.TerminalID));
                objResponse.Time = DateTime.UtcNow.TimeOfDay.ToString(ParadigmStaticValue.TimeFormathhmmss);
                // The tip is added at capture time: a stored Total of 20.00 with TipAmount "3.50"
                // gives 23.5, parsed with the current culture.
                objResponse.Total = Convert.ToDouble(transactionDetails.Total) + Convert.ToDouble(objRequestISOMessage.TipAmount);
                objResponse.TransactionAmount = Convert.ToString(transactionDetails.TransactionAmount);
                objResponse.UserID = transactionDetails.UserId;
                // The order number is built from the new trace number and the terminal, so it
                // differs from the original sale's order number.
                objResponse.OrderNumber =  ElvaDor.Utility.Miscellaneous.GetOrderNumber(systemTrace, objResponse.TerminalId);
                objResponse.ProductOrderNumber = ParadigmCRC.GetFormattedOrderNumberfromProductCode(objResponse.TerminalId, objResponse.OrderNumber);
                objResponse.SystemTrace = Convert.ToString(systemTrace);
                objResponse.TransactionType = Convert.ToString(transactionDetails.TransactionType);
                objResponse.PaymentMode = Convert.ToString(transactionDetails.PaymentMode);
                objResponse.PosEntryPinCapabilityMode = Convert.ToString(transactionDetails.PosEntryPinCapabilityMode);
                objResponse.AdditionalAmount = transactionDetails.AdditionalAmount;
                objResponse.TransmissionDateTime = DateTime.Now.ToString();
                objResponse.CardIssuer = transactionDetails.CardIssuer;
                objResponse.CardDigits = transactionDetails.CardNumber;
                objResponse.InvoiceNumber = transactionDetails.InvoiceNumber;
                objResponse.FirstName = transactionDetails.FirstName;
                objResponse.LastName = transactionDetails.LastName;
                objResponse.EMailId = transactionDetails.EMailId;
                objResponse.Description = transactionDetails.Description;
                objResponse.CompanyName = transactionDetails.CompanyName;
                objResponse.RetrievalRefNo = transactionDetails.RetrievalReferenceNumber;
                objResponse.AccountNumber = transactionDetails.AccountNumber;
                objResponse.ExpiryDate = transactionDetails.CardExpiryDate;
                objResponse.TipAmount = Convert.ToDecimal(objRequestISOMessage.TipAmount);
                objResponse.StateTaxPercent = Convert.ToDecimal(transactionDetails.StateTaxPercent);
                objResponse.MunicipalTaxPercent = Convert.ToDecimal(transactionDetails.MunicipalTaxPercent);
                objResponse.NonTaxableAmount = Convert.ToDouble(transactionDetails.NonTaxableTransAmount);
                objResponse.ServiceTax = Convert.ToDouble(transactionDetails.ServiceTax);
                objResponse.ServiceTaxPercent = transactionDetails.ServiceTaxPercent;
                objResponse.DeviceModel = transactionDetails.DeviceModel;
                objResponse.DeviceSerialNo = transactionDetails.DeviceSerialNo;
                objResponse.ActualCardType = transactionDetails.ActualCardType;
                objResponse.ActualCardIssuer = transactionDetails.ActualCardIssuer;
                objResponse.CardEntryMode = transactionDetails.CardEntryMode;
                objResponse.AID = transactionDetails.AID;
                objResponse.APPLabel = transactionDetails.APPLabel;
                objResponse.IAD = transactionDetails.IAD;
                objResponse.TVR = transactionDetails.TVR;
                objResponse.TSI = transactionDetails.TSI;
                objResponse.PinFlag = Convert.ToInt32(transactionDetails.PinFlag);
                objResponse.ApplicationType = "EMV";
                objResponse.Amextransactionid = (transactionDetails.ElvibexTranscionId);
                objResponse.ApprovalCode = transactionDetails.ApprovalCode;
                objResponse.PosData = (transactionDetails.Posdata);
                objResponse.EMVData = (transactionDetails.EmvData);
                objResponse.ProcessingCode = (transactionDetails.ProcessingCode);
                objResponse.MessageTypeID = (transactionDetails.MessageTypeID);
                //Added for allow parameter in response
                objResponse.ServerId = objRequestISOMessage.ServerId;
                // Marks the response as captured, the same "2" that the checks above treat as
                // already captured.
                objResponse.AcquirerRefData = "2";
                objResponse.ECI = transactionDetails.ECI;
                objResponse.ElvibexSafeKey = transactionDetails.CAVV;
                objResponse.XID = transactionDetails.XID;

                // Formatting local time and parsing it back drops fractions of a second, so the
                // stored value has whole-second precision.
                var dateLocalStr = DateTime.Now.ToString("yyMMddHHmmss");
                objResponse.DateLocalTransmission = DateTime.ParseExact(dateLocalStr, "yyMMddHHmmss", CultureInfo.InvariantCulture);
                objResponse.DebitType = transactionDetails.DebitType;
                objResponse.CountryCode = transactionDetails.CountryCode;
                objResponse.ReducedStateTax = Convert.ToDecimal(transactionDetails.ReducedStateTax);
                objResponse.FoodTransactionAmount = transactionDetails.FoodTransactionAmount;

                //Added for feature implementation
                objResponse.AllowLotoGeneration = objRequestISOMessage.AllowLotoGeneration;
                // Throws if no TransactionResponse row exists for the transaction, because
                // transactionresponseDetails would be null.
                objResponse.ResponseCode = transactionresponseDetails.ResponseCode;

                // An empty or missing EmployeeID leaves EmployeeId at its default; a non-numeric
                // one throws.
                if (!string.IsNullOrEmpty(objRequestISOMessage.EmployeeID))
                {
                    objResponse.EmployeeId = Convert.ToInt32(objRequestISOMessage.EmployeeID);
                }
                //Added for allow parameter in response
                objResponse.ServerId = objRequestISOMessage.ServerId;
                // The account number is held encrypted, and it is decrypted only to look up BIN
                // details; the card indicator and product are copied only when the lookup returns
                // them.
                if (!string.IsNullOrEmpty(EncryptManager.Decrypt(objResponse.AccountNumber)))
                {
                    globalBinResp = globalBinBL.GetGlobalBinDetail(EncryptManager.Decrypt(objResponse.AccountNumber));
                    if (globalBinResp.DetailCardIndicator != null)
                    {
                        objResponse.DetailCardIndicator = globalBinResp.DetailCardIndicator.Value;
                    }
                    if (globalBinResp.DetailCardProduct != null)
                    {
                        objResponse.DetailCardProduct = globalBinResp.DetailCardProduct.Value;
                    }
                }

                GenerateNAssignLotto assignLotto = new GenerateNAssignLotto();
                // Returns the updated response; later steps use this returned object, including
                // its TransactionID.
                objResponse = assignLotto.UpdateTransactionNAssignLotto(objResponse, transactionDetails.TransactionID, false, true, false);

                // Writes the final response fields back for the transaction id that the lotto
                // update returned.
                assignLotto.UpdateTransactionResponse(objResponse.TransactionID, objResponse);

                // The response string is built before the email step, so a failed email lookup
                // cannot change what the terminal receives.
                responseMessage = FormatResponse(objResponse);
                // The stored row may not be a sale because the lookup above did not filter on
                // type, so the email step runs only for approved CreditSale captures.
                if (objResponse.TransactionType == "CreditSale" && objResponse.ApprovedOrDeclinedMessage == "Approved")
                {
                    var emailRequest = new EmailRequest();
                    // Joins merchant transaction settings, basic information and business details
                    // to get the merchant's ticket limit, email, trade name and country.
                    // AsEnumerable moves the user filter into memory, so all joined merchants are
                    // loaded first.
                    var bank = (from merchantTrans in db.MerchantTransaction
                                join merchantBasicInfor in db.MerchantBasicInformation on merchantTrans.MerchantId equals merchantBasicInfor.ID

                                select new { merchantTrans.HighestTicket, merchantBasicInfor.UserID, merchantBasicInfor.EmailAddress, merchantBasicInfor.ID, merchantBasicInfor.Country })
                                .Join(db.BusinessDetail,
                                merchantTrans => merchantTrans.ID,
                                busiDetail => busiDetail.MerchantId, (merchantTrans, busiDetail) => new { busiDetail.DBAName, merchantTrans.UserID, merchantTrans.HighestTicket, merchantTrans.EmailAddress, merchantTrans.Country }).AsEnumerable()
                                .Where(x => x.UserID == objRequestISOMessage.Userid)
                                .Select(x => new
                                {
                                    x.HighestTicket,
                                    x.EmailAddress,
                                    x.DBAName,
                                    x.Country,
                                }).FirstOrDefault();



                    // Emails only when the merchant has a HighestTicket and the capture total, tip
                    // included, is above it: a total of 523.5 against a limit of 500 sends the
                    // email.
                    if (bank != null && bank.HighestTicket != null && objResponse.Total > Convert.ToDouble(bank.HighestTicket))
                    {
                        // Formats the total with the shared two-decimal format string.
                        emailRequest.Total = string.Format(ParadigmStaticValue.FormatString2DecimalPlace, objResponse.Total);
                        emailRequest.ToEmailId = bank.EmailAddress;
                        emailRequest.MerchantDBAName = bank.DBAName;
                        // Passes the account number as the response holds it, not the decrypted
                        // value used for the BIN lookup.
                        emailRequest.CardNumber = objResponse.AccountNumber;
                        emailRequest.Country = bank.Country;
                        emailRequest.cardIssuer = "Elvibex";
                        emailRequest.AuthCode = objResponse.AuthCode;

                        // Sending email
                        Email.SendEmail(emailRequest);
                    }

                }
                // Every path returns a formatted string: an "05" error or the approved capture
                // response.
                return responseMessage;
            }
        }

    }
}
