/*
 * Builds the reply to a duplicate (reprint) request. The user id and system trace are read from
 * the request dictionary, and the newest matching TransactionInfo row is loaded together with its
 * TransactionResponse row and its User row. These are mapped into a TransactionResponseModel plus
 * an ISO amount, which ResponseHandler.FormatResponse turns into the reply string. A missing trace
 * or unknown transaction gets error 11, and any exception gets error 05. The start trace is
 * written on entry, but the end trace is written only when no exception occurs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ParadigmGateway.Entities;
using ParadigmGateway.Utility;
using EMVRetail.Entities;

namespace ParadigmGateway.Business
{
    public partial class SendTransaction
    {
        /// <summary>
        /// Duplicate (reprint) of a stored transaction: the newest transaction of the user with the
        /// requested system trace, formatted as the transaction reply. An unknown trace gets the
        /// invalid-trace error reply (code 11).
        /// </summary>
        /// <param name="dictDupTransInfo">user id and system trace of the transaction</param>
        public string GetTranResponseDuplicate(Dictionary<string, string> dictDupTransInfo)
        {
            StringBuilder strForUsage = new StringBuilder();
            strForUsage.Append("dictDupTransInfo : ");
            strForUsage.Append(dictDupTransInfo);
            strForUsage.Append(Environment.NewLine);
            // The trace text holds whatever Append(object) writes for the dictionary, which is its
            // ToString() value and not its key/value pairs.
            GenericHandler.CreateFunctionStartTrace("GetTranResponseDuplicate", strForUsage.ToString());
            // Stays empty only until one of the three branches below assigns a reply, so every
            // path returns a formatted string.
            string responseString = string.Empty;
            try
            {
                // A missing key or an empty value gives 0. A value that is not an integer makes
                // Convert.ToInt32 throw, which ends in the code 05 reply.
                int userId = dictDupTransInfo.ContainsKey(ParadigmStaticValue.DictKeyUserId) && !string.IsNullOrEmpty(dictDupTransInfo[ParadigmStaticValue.DictKeyUserId])
                    ? Convert.ToInt32(dictDupTransInfo[ParadigmStaticValue.DictKeyUserId]) : 0;
                int systemTrace = dictDupTransInfo.ContainsKey(ParadigmStaticValue.DictKeySystemTrace) && !string.IsNullOrEmpty(dictDupTransInfo[ParadigmStaticValue.DictKeySystemTrace])
                    ? Convert.ToInt32(dictDupTransInfo[ParadigmStaticValue.DictKeySystemTrace]) : 0;

                using (EMVRetailParadigmDataContext context = new EMVRetailParadigmDataContext())
                {
                    // Several rows can share a user and trace, so the newest by
                    // TransactionDateTime is the one reprinted.
                    TransactionInfo transaction = context.TransactionInfo.Where(p => p.UserId == userId && p.SystemTrace == systemTrace)
                        .OrderByDescending(p => p.TransactionDateTime).FirstOrDefault();
                    // A trace of 0 or less is rejected even when a row with that trace exists,
                    // because the check is made after the query.
                    if (systemTrace <= 0 || object.Equals(transaction, null))
                    {
                        ParseXmlNAction objparseRequest = new ParseXmlNAction();
                        responseString = objparseRequest.ErrorFormatResponse("11", GenericHandler.GetResourceValue("InvalidTraceno"));
                    }
                    else
                    {
                        // The host response can be missing. In that case the retrieval reference
                        // is empty and the ISO amount falls back to the total.
                        TransactionResponse hostResponse = context.TransactionResponse.Where(p => p.TransactionID == transaction.TransactionID).FirstOrDefault();
                        // The user row is only used to build UserAddress as "address (zip)".
                        // Without it the address is empty.
                        EMVRetail.Entities.User user = context.User.Where(p => p.UserId == userId).FirstOrDefault();
                        // The comparison is exact and case-sensitive, so only these two stored
                        // messages give the success response code, and any other text gives the
                        // failed code.
                        bool approved = !string.IsNullOrEmpty(transaction.ApprovedOrDeclinedMessage)
                            && (transaction.ApprovedOrDeclinedMessage.Equals("Transaction Approved.") || transaction.ApprovedOrDeclinedMessage.Equals("Partial Approved."));
                        // A row with no date is printed with the current time, so Date and Time
                        // then show the moment of the reprint.
                        DateTime transactionDate = transaction.TransactionDateTime ?? DateTime.Now;
                        TransactionResponseModel objResponse = new TransactionResponseModel
                        {
                            ResponseCode = approved ? ParadigmStaticValue.ResponseCode : ParadigmStaticValue.FailedResponseCode,
                            ApprovedOrDeclinedMessage = transaction.ApprovedOrDeclinedMessage,
                            TransactionID = transaction.TransactionID,
                            Date = transactionDate.ToString(ParadigmStaticValue.DateFormatMMdd),
                            Time = transactionDate.TimeOfDay.ToString(ParadigmStaticValue.TimeFormathhmmss),
                            MerchantID = transaction.MerchantID,
                            TerminalID = transaction.TerminalID,
                            UserID = transaction.UserId,
                            SystemTrace = transaction.SystemTrace,
                            RetrievalRefNo = hostResponse != null ? hostResponse.RetrievalRefNo : string.Empty,
                            TransactionAmount = transaction.TransactionAmount ?? 0,
                            SalesTax = transaction.SalesTax ?? 0,
                            MuncipalTax = transaction.MuncipalTax ?? 0,
                            ServiceTaxAmount = transaction.ServiceTax ?? 0,
                            Total = transaction.Total ?? 0,
                            AdditionalAmount = transaction.AdditionalAmount,
                            TransactionType = transaction.TransactionType ?? string.Empty,
                            PaymentMode = transaction.PaymentMode,
                            CardDigits = transaction.CardNumber,
                            InvoiceNumber = transaction.InvoiceNumber,
                            ServerId = transaction.ServerId,
                            UserAddress = user != null ? Convert.ToString(user.Address) + " (" + Convert.ToString(user.MerchantZipCode) + ")" : string.Empty
                        };
                        // The ISO amount is the host's amount when it was stored, else the total,
                        // in the 12-digit form without the decimal point.
                        double isoAmount = hostResponse != null && hostResponse.AmountOfTransaction.HasValue ? hostResponse.AmountOfTransaction.Value : objResponse.Total;
                        ISO8583Response objIsoResponse = new ISO8583Response();
                        // Worked example: if the format gives "12.50", removing the point gives
                        // "1250", which is padded to "000000001250".
                        objIsoResponse.AmountOfTransaction = string.Format(ParadigmStaticValue.FormatString2DecimalPlace, isoAmount).Replace(".", "").PadLeft(12, '0');
                        ResponseHandler objResponseHandler = new ResponseHandler();
                        responseString = objResponseHandler.FormatResponse(objResponse, objIsoResponse);
                    }
                }
                // Only reached when nothing above threw, so a failed call has a start trace but no
                // end trace.
                GenericHandler.CreateFunctionEndTrace("GetTranResponseDuplicate");
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
                ParseXmlNAction objparseRequest = new ParseXmlNAction();
                // Every exception, including bad numbers in the dictionary and database failures,
                // is answered with the generic code 05 message.
                responseString = objparseRequest.ErrorFormatResponse("05", GenericHandler.GetResourceValue("ErrorResponseMsg"));
            }
            return responseString;
        }
    }
}
