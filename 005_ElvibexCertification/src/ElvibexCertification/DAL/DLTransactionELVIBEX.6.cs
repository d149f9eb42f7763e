/*
 * Handles a refund request that names an earlier card sale by its system trace audit number. The
 * refund is checked against that sale's stored record and against refunds already recorded under
 * the same authorization code. An accepted refund becomes a response record built from the
 * original sale's fields. That record is enriched with card BIN details, saved through the lotto
 * and transaction update manager, and formatted as the reply. A rejected refund returns a fixed
 * R00..R16 reply string, where R00 carries the response code and R01 the message.
 */
namespace ElvibexCertification.DAL
{
    using ElvibexRestaurant.Business;
    using ElvibexRestaurant.DAL;
    using ElvibexRestaurant.Model;
    using ElvibexCertification.Utility;
    using Microsoft.CSharp.RuntimeBinder;
    using System;
    using System.Collections.Generic;
    using System.Data.Entity.Core;
    using System.Data.Entity.Validation;
    using System.Linq;
    using WCFGlobalBinAPI.BL;
    using WCFGlobalBinAPI.Model;
    using ElvibexRestaurant;


    public partial class DLTransactionELVIBEX
    {

        #region Refund By Trace


        /// <summary>
        /// Returns the reply string for a refund by trace. It is empty when the message type is not
        /// a refund or the trace number is empty. Otherwise it is either the formatted approval or
        /// one of several fixed decline strings.
        /// </summary>
        private string RefundByTrace(ElvibexRestaurant.Model.ElvibexRequest objRequestISOMessage)
        {
            // Every exit path returns this variable, so its initial empty value is what callers
            // get when the message type does not match.
            string objResponseNDCString = string.Empty;
            List<GetUserDetails_Result> LstUserDetails = null;
            object locker = new object();


            ElvibexResponseField objResponse = new ElvibexResponseField();
            // The BIN lookup objects are created up front, but they are only used on the approval
            // path when a decrypted account number exists.
            GlobalBinResp globalBinResp = new GlobalBinResp();
            GlobalBinBL globalBinBL = new GlobalBinBL();
            // Only messages whose type equals the refund message type resource are processed; all
            // others fall through to the final return with an empty string.
            if (objRequestISOMessage.MessageTypeIdentifier.Equals(Resource1.MessageTypeRefund))
            {
                // A trace that IsCaptureRefundRestaurant reports true for is rejected with code 11
                // before any database context is opened.
                if (IsCaptureRefundRestaurant(Convert.ToInt32(objRequestISOMessage.SystemTraceAuditNumber), objRequestISOMessage.Userid)==true)
                {
                    objResponseNDCString = ErrorFormatResponse("11", "Refund not allowed of Auth transaction");
                    return objResponseNDCString;
                }
                using (ElvibexRestaurantEntities ElvibexRestaurantEntities = new ElvibexRestaurantEntities())
                {
                    lock (locker)
                    { LstUserDetails = ElvibexRestaurantEntities.GetUserDetails(objRequestISOMessage.Userid).ToList(); }
                    // The trace is parsed as an integer so it can be compared with the numeric
                    // SystemTrace column.
                    int stan = Convert.ToInt32(objRequestISOMessage.SystemTraceAuditNumber);


                    // Finds the user's CreditSale row with this trace and keeps only its AuthCode,
                    // which links the sale to any refunds recorded against it.
                    var resultSale = (from x in ElvibexRestaurantEntities.TransactionInfo where x.UserId == objRequestISOMessage.Userid &&
                                  x.SystemTrace == stan && x.TransactionType == "CreditSale" select new { x.AuthCode }).FirstOrDefault();
                    // Counts this user's refund rows that carry the sale's AuthCode; any match
                    // means a refund already exists for that sale.
                    var transactionRefund = (from x in ElvibexRestaurantEntities.TransactionInfo where x.UserId == objRequestISOMessage.Userid 
                                  && x.AuthCode == resultSale.AuthCode && x.TransactionType == ParadigmStaticValue.CreditRefundRequest select new { x.AuthCode }).Count();

                    if (transactionRefund > 0)
                    {
                        // Fixed reply with response code 05; fields R02 to R16 are left blank.
                        objResponseNDCString = "R00=05&R01=Already Refunded.&R02=&R03=&R04=&R05=&R06=&R07=&R08=&R09=&R10=&R11=&R12=&R13=&R14=&R15=&R16=";
                        return objResponseNDCString;
                    }

                    var result = LstUserDetails.FirstOrDefault();

                    // An empty trace returns an empty reply rather than a formatted decline.
                    if (string.IsNullOrEmpty( objRequestISOMessage.SystemTraceAuditNumber ))
                    {
                        objResponseNDCString = "";
                        return objResponseNDCString;
                    }

                    int SystemTrace = Convert.ToInt32(objRequestISOMessage.SystemTraceAuditNumber);
                    // Loads the approved transaction for this trace and user; its totals, taxes
                    // and card data feed both the amount checks and the response.
                    var transactionInfo = ElvibexRestaurantEntities.TransactionInfo.Where
                                  (x => x.SystemTrace == SystemTrace && x.UserId == objRequestISOMessage.Userid && x.ApprovedOrDeclinedMessage == "Approved").FirstOrDefault();

                    // Sums the Total of every refund row with the sale's AuthCode. Unlike the
                    // count above, this query has no UserId filter, and Result stays null when no
                    // such rows exist.
                    var Result = (from emp in ElvibexRestaurantEntities.TransactionInfo
                                  where emp.AuthCode == transactionInfo.AuthCode && emp.TransactionType == ParadigmStaticValue.CreditRefundRequest
                                  group emp by emp.AuthCode into empg
                                  select new { empg.Key, Amount = empg.Sum(x => x.Total) }).FirstOrDefault();
                    // totalAmount is the refund amount tested below. With no prior refunds, it is
                    // the requested amount, or the sale's full Total when no amount is sent.
                    double totalAmount = 0;
                    if (Result == null)
                    {
                        if (string.IsNullOrEmpty(objRequestISOMessage.TransactionAmount))
                        { totalAmount = Convert.ToDouble(transactionInfo.Total); }
                        else { totalAmount = Convert.ToDouble(objRequestISOMessage.TransactionAmount); }
                    }
                    else
                    {
                        // With prior refunds and no requested amount, the remainder is refunded,
                        // e.g. Total 50 minus refunded 20 gives 30. With a requested amount, it
                        // becomes the cumulative figure, e.g. refunded 20 plus requested 10 gives
                        // 30.
                        if (string.IsNullOrEmpty(objRequestISOMessage.TransactionAmount))
                        { totalAmount = Convert.ToDouble(transactionInfo.Total) - Convert.ToDouble(Result.Amount); }
                        else
                        { totalAmount = Convert.ToDouble(Result.Amount) + Convert.ToDouble(objRequestISOMessage.TransactionAmount); }
                    }

                    int systemtrac = Convert.ToInt32(objRequestISOMessage.SystemTraceAuditNumber);
                    // Approval needs a positive sale Total that covers totalAmount, and
                    // totalAmount must also be positive. For example, Total 50 with totalAmount 30
                    // is approved, while totalAmount 0 or 60 goes to the else branch.
                    if (transactionInfo.Total >= totalAmount && transactionInfo.Total > 0 && totalAmount > 0)
                    {
                        objResponse.ActionCode = "000-" + ParadigmStaticValue.ElvibexApprovedOrDeclinedMessage;
                        objResponse.AuthCode = transactionInfo.AuthCode;
                        objResponse.StateTax = Convert.ToDouble(transactionInfo.SalesTax);
                        objResponse.SalesTax = Convert.ToDouble(transactionInfo.SalesTax);
                        objResponse.MunicipalTax = Convert.ToDouble(transactionInfo.MuncipalTax);
                        // The net amount strips the original sale's taxes, tip and reduced state
                        // tax from totalAmount. For example, 30 minus municipal 1, sales 2,
                        // service 0, tip 3 and reduced 0 gives 24.
                        objResponse.TransactionAmount = Convert.ToString(Convert.ToDouble(totalAmount) - Convert.ToDouble(transactionInfo.MuncipalTax) -
                                    Convert.ToDouble(transactionInfo.SalesTax) - Convert.ToDouble(transactionInfo.ServiceTax) -
                                    Convert.ToDouble(transactionInfo.TipAmount) - Convert.ToDouble(transactionInfo.ReducedStateTax));
                        // Total carries totalAmount as computed above, which includes prior
                        // refunds when a request amount was supplied.
                        objResponse.Total = Convert.ToDouble(totalAmount);
                        objResponse.StateTaxPercent = Convert.ToDecimal(transactionInfo.StateTaxPercent);
                        objResponse.MuncipalTaxPercent = Convert.ToDecimal(transactionInfo.MunicipalTaxPercent);
                        objResponse.NonTaxableAmount = Convert.ToDouble(transactionInfo.NonTaxableTransAmount);
                        objResponse.ServiceTax = Convert.ToDouble(transactionInfo.ServiceTax);
                        objResponse.ServiceTaxPercent = transactionInfo.ServiceTaxPercent;
                        objResponse.ReducedStateTax = Convert.ToDecimal(transactionInfo.ReducedStateTax);
                        objResponse.FoodTransactionAmount = transactionInfo.FoodTransactionAmount;

                        objResponse.ApprovedOrDeclinedMessage = ParadigmStaticValue.ElvibexApprovedOrDeclinedMessage;
                        objResponse.ResponseCode = "00";
                        // Date and Time are taken from UTC, while TransmissionDateTime further
                        // down uses local time in the current culture's default format.
                        objResponse.Date = DateTime.UtcNow.ToString("yyMMddHHmmss");
                        objResponse.Host = ParadigmStaticValue.Host;
                        objResponse.MerchantID = transactionInfo.MerchantID;
                        objResponse.TerminalId = transactionInfo.TerminalID;
                        objResponse.Time = DateTime.UtcNow.TimeOfDay.ToString(ParadigmStaticValue.TimeFormathhmmss);
                        objResponse.UserID = objRequestISOMessage.Userid;
                        objResponse.OrderNumber = transactionInfo.OrderNumber;
                        objResponse.SystemTrace = Convert.ToString(SystemTrace);
                        objResponse.TransactionType = ParadigmStaticValue.CreditRefundRequest;
                        objResponse.PaymentMode = "None";
                        objResponse.PosEntryPinCapabilityMode = transactionInfo.PosEntryPinCapabilityMode;
                        objResponse.AdditionalAmount = transactionInfo.AdditionalAmount;
                        objResponse.TransmissionDateTime = DateTime.Now.ToString();
                        objResponse.CardIssuer = transactionInfo.CardIssuer;
                        objResponse.CardDigits = transactionInfo.CardNumber;
                        objResponse.InvoiceNumber = transactionInfo.InvoiceNumber;
                        objResponse.FirstName = transactionInfo.FirstName;
                        objResponse.LastName = transactionInfo.LastName;
                        objResponse.EMailId = transactionInfo.EMailId;
                        objResponse.Description = objResponse.Description;
                        objResponse.CompanyName = objResponse.CompanyName;
                        objResponse.RetrievalRefNo = transactionInfo.RetrievalReferenceNumber;
                        objResponse.AccountNumber = transactionInfo.AccountNumber;
                        objResponse.ExpiryDate = transactionInfo.CardExpiryDate;
                        objResponse.TipAmount = transactionInfo.TipAmount;
                        objResponse.DeviceModel = objRequestISOMessage.DeviceModel;
                        objResponse.DeviceSerialNo = objRequestISOMessage.DeviceSerialNo;
                        objResponse.ActualCardType = transactionInfo.ActualCardType;
                        objResponse.ActualCardIssuer = transactionInfo.ActualCardIssuer;
                        objResponse.CardEntryMode = transactionInfo.CardEntryMode;
                        objResponse.AID = transactionInfo.AID;
                        objResponse.APPLabel = transactionInfo.APPLabel;
                        objResponse.IAD = transactionInfo.IAD;
                        objResponse.TVR = transactionInfo.TVR;
                        objResponse.TSI = transactionInfo.TSI;
                        objResponse.PinFlag = objRequestISOMessage.PinFlag;
                        objResponse.ApplicationType = transactionInfo.ApplicationType;
                        objResponse.Amextransactionid = transactionInfo.ElvibexTranscionId;
                        objResponse.ApprovalCode = transactionInfo.ApprovalCode;
                        objResponse.PosData = transactionInfo.Posdata;
                        objResponse.EMVData = transactionInfo.EmvData;
                        objResponse.ProcessingCode = transactionInfo.ProcessingCode;
                        objResponse.MessageTypeID = transactionInfo.MessageTypeID;
                        objResponse.AcquirerRefData = transactionInfo.AcquirerRefData;
                        objResponse.DebitType = objResponse.DebitType;
                        objResponse.AllowLotoGeneration = false;
                        // This second assignment replaces the ActionCode set at the top of the
                        // block, so the response carries the literal 000-Approved.
                        objResponse.ActionCode = "000-Approved";
                        objResponse.AdditionalResponseData = transactionInfo.AdditionalResponseData;
                        // EmployeeId is set only when the request supplies one; a non-numeric
                        // value would make Convert.ToInt32 throw.
                        if (!string.IsNullOrEmpty(objRequestISOMessage.EmployeeID))
                            objResponse.EmployeeId = Convert.ToInt32(objRequestISOMessage.EmployeeID);

                        objResponse.ServerId = objRequestISOMessage.ServerId;
                        // The stored account number is decrypted, and the BIN lookup runs only on
                        // a non-empty result. Card indicator and product are copied only when the
                        // lookup returns them.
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

                        GenerateNAssignLotto generateLottoManager = new GenerateNAssignLotto();
                        // Passes the original sale's TransactionID with the flags false, false,
                        // true and uses the returned response. The following call then saves that
                        // response under the TransactionID it carries.
                        objResponse = generateLottoManager.UpdateTransactionNAssignLotto(objResponse, (Int64)transactionInfo.TransactionID, false, false, true);
                        generateLottoManager.UpdateTransactionResponse(objResponse.TransactionID, objResponse);
                        // The reply string is produced from the final response object, after the
                        // lotto and transaction updates above.
                        objResponseNDCString = FormatResponse(objResponse);
                    }
                    else
                    {
                        // Decline handling compares with TransactionAmount rather than Total. For
                        // example, Total 55, TransactionAmount 50 and totalAmount 60 fail approval
                        // and enter this branch.
                        if (transactionInfo.TransactionAmount < totalAmount)
                        {

                            // A missing requested amount is filled with the sale's
                            // TransactionAmount before the equality test that follows.
                            if (objRequestISOMessage.TransactionAmount == "" || objRequestISOMessage.TransactionAmount == null)
                            {
                                objRequestISOMessage.TransactionAmount = Convert.ToString(transactionInfo.TransactionAmount);
                            }
                            // When the requested amount equals the sale amount, the refund is
                            // declined as already refunded with code 11.
                            if (transactionInfo.TransactionAmount == Convert.ToDouble(objRequestISOMessage.TransactionAmount))
                            {
                                objResponseNDCString = "R00=11&R01=Already Refunded.&R02=&R03=&R04=&R05=&R06=&R07=&R08=&R09=&R10=&R11=&R12=&R13=&R14=&R15=&R16=";
                                return objResponseNDCString;
                            }
                            // totalAmount is unchanged since the outer test, so this condition
                            // holds here and the reply states the sale's TransactionAmount as the
                            // refundable limit.
                            if (transactionInfo.TransactionAmount < totalAmount)
                            {
                                totalAmount = Convert.ToDouble(transactionInfo.TransactionAmount) - Convert.ToDouble(totalAmount);
                                objResponseNDCString = "R00=11&R01= Your can Refund only $" + transactionInfo.TransactionAmount + ".&R02=&R03=&R04=&R05=&R06=&R07=&R08=&R09=&R10=&R11=&R12=&R13=&R14=&R15=&R16=";
                                return objResponseNDCString;
                            }

                        }
                        else {
                            // Reached when the refund failed the approval test but does not exceed
                            // TransactionAmount. For example, no amount is sent and prior refunds
                            // of 50 on a Total of 50 leave totalAmount at 0.
                            objResponseNDCString = "R00=11&R01=Already Refunded.&R02=&R03=&R04=&R05=&R06=&R07=&R08=&R09=&R10=&R11=&R12=&R13=&R14=&R15=&R16=";
                            return objResponseNDCString;
                        }
                    }

                }
            }
            // Returns the formatted approval, or an empty string when the message type did not
            // match.
            return objResponseNDCString;
        }
        #endregion
    }
}
