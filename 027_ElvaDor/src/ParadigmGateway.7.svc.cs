/*
 * Wraps report, transaction-tagging, control-number, tender, reporting-mode, file-upload and
 * Clover batch calls as service operations of the ParadigmGateway partial class, adding shared
 * tracing and error logging around each. Most methods open a trace with
 * GenericHandler.CreateFunctionStartTrace and delegate to Report, ParseXmlNAction, EmailSend or
 * BatchData. If the delegate throws, they write the accumulated GenericHandler.TraceLog, clear it
 * and log the error, then return an empty or default result instead of rethrowing. TraceLog is
 * state shared across these calls: methods append request and response text to it, then write and
 * clear it, so the order append, LogTrace, Clear matters. The Clover savers,
 * FileUploadAndEmailSend, GetFileMessage and Testxml have no trace or try block, so any exception
 * they meet reaches the caller.
 */
using CashService.Business;
using CashService.Entities;
using CashService.TransactionEntities;
using CashService.TransactionEntities1;
using CashService.Utility;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel.Activation;
using System.Text;
using System.Web;
using System.Web.Script.Serialization;

namespace ElvaDor
{
    public partial class ParadigmGateway : IParadigmGateway
    {

        /// <summary>
        /// Returns the string produced by Report.GetTotalReportDataIxdara for the user, or an empty
        /// string when that call throws. No UserID range check is made here, unlike the settlement
        /// and advance reports, so zero or negative IDs are passed straight through.
        /// </summary>
        public string GetTotalReportforIxdara(int UserID)
        {
            string objControlResponse = string.Empty;
            string FunctionName = "GetTotalReportforIxdara";
            StringBuilder strTrace = new StringBuilder();
            // strTrace is never appended to, so the start trace records only the function name
            // with an empty detail string.
            GenericHandler.CreateFunctionStartTrace(FunctionName, strTrace.ToString());
            try
            {
                objControlResponse = Report.GetTotalReportDataIxdara(UserID);
                GenericHandler.CreateFunctionEndTrace(FunctionName);
            }
            catch (Exception Ex)
            {
                // The failure path writes whatever has built up in the shared TraceLog before
                // clearing it, so the log shows the steps that led to the error; the success path
                // does not call LogTrace or Clear in this method.
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(Ex);
            }
            return objControlResponse;
        }
        /// <summary>
        /// Same shape as the total report, with packetcount passed through unchanged to
        /// Report.GetDetailReportforIxdara; an exception yields an empty string.
        /// </summary>
        public string GetDetailReportforIxdara(int UserID, int packetcount)
        {
            string objControlResponse = string.Empty;
            string FunctionName = "GetDetailReportforIxdara";
            StringBuilder strTrace = new StringBuilder();
            GenericHandler.CreateFunctionStartTrace(FunctionName, strTrace.ToString());
            try
            {
                objControlResponse = Report.GetDetailReportforIxdara(UserID, packetcount);
                GenericHandler.CreateFunctionEndTrace(FunctionName);
            }
            catch (Exception Ex)
            {
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(Ex);
            }
            return objControlResponse;
        }

        /// <summary>
        /// Returns the settlement report string for a positive UserID and an empty string
        /// otherwise.
        /// </summary>
        public string GetSettlementReportIxdaRa(int UserID)
        {
            string methodName = "GetSettlementReportIxdaRa";
            System.Text.StringBuilder strTrace = new System.Text.StringBuilder();
            GenericHandler.CreateFunctionStartTrace(methodName, strTrace.ToString());

            string RetString = string.Empty;
            try
            {
                // A UserID of zero or below skips the report call entirely and returns the empty
                // string without logging any error, so callers cannot tell a bad ID from an empty
                // report.
                if (UserID > 0)
                {
                    RetString = Report.GetSettlementReportIxdaRa(UserID);
                }
                GenericHandler.CreateFunctionEndTrace(methodName);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
            }

            return RetString;
        }


        /// <summary>
        /// Builds a report for the start and end moments given as separate date and time strings;
        /// the result is an empty string for a non-positive UserID or when any step throws.
        /// </summary>
        public string AdvanceTotalReportIxdaRa(int UserID, string StartDate, string StartTime, string EndDate,string EndTime)
        {
            string methodName = "AdvanceTotalReportIxdaRa";
            System.Text.StringBuilder strTrace = new System.Text.StringBuilder();
            GenericHandler.CreateFunctionStartTrace(methodName, strTrace.ToString());

            string RetString = string.Empty;
            try
            {
                if (UserID > 0)
                {
                    // Each date string is combined with its time string into one DateTime by
                    // Report.formatdate; the start bound comes from StartDate and StartTime and
                    // the end bound from EndDate and EndTime, and they are passed in that order.
                    DateTime startdate = Report.formatdate(StartDate, StartTime);
                    DateTime enddate = Report.formatdate(EndDate, EndTime);
                    RetString = Report.AdvanceTotalReportIxdaRa(UserID, startdate, enddate);
                }
                GenericHandler.CreateFunctionEndTrace(methodName);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
            }

            return RetString;
        }

        /// <summary>
        /// Detail variant of the advance report, adding packetcount; the date handling and the
        /// empty-string outcomes match AdvanceTotalReportIxdaRa.
        /// </summary>
        public string AdvanceDetailReportIxdaRa(int UserID, string StartDate, string StartTime, string EndDate, string EndTime, int packetcount)
        {
            string methodName = "AdvanceDetailReportIxdaRa";
            System.Text.StringBuilder strTrace = new System.Text.StringBuilder();
            GenericHandler.CreateFunctionStartTrace(methodName, strTrace.ToString());

            string RetString = string.Empty;
            try
            {
                if (UserID > 0)
                {
                    DateTime startdate = Report.formatdate(StartDate, StartTime);
                    DateTime enddate = Report.formatdate(EndDate, EndTime);
                    RetString = Report.GetAdvanceDetailReportIxdaRa(UserID,startdate, enddate, packetcount);
                }
                GenericHandler.CreateFunctionEndTrace(methodName);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
            }

            return RetString;
        }

        /// <summary>
        /// Fetches a duplicate receipt for a user and system trace number through
        /// ParseXmlNAction.DuplicateReceiptDetailIxdara. A non-positive UserID or an exception
        /// yields a freshly constructed, unfilled TransactionJsonResponse.
        /// </summary>
        public TransactionJsonResponse GetDuplicateReceiptIxdaRa(int UserID,int SystemTrace)
        {
            string methodName = "GetDuplicateReceiptIxdaRa";
            System.Text.StringBuilder strTrace = new System.Text.StringBuilder();
            // The trace labels the serialized UserID as UserName; JavaScriptSerializer writes an
            // int as its plain digits, so a UserID of 42 appears as 42.
            strTrace.Append("UserName : ");
            strTrace.Append(new JavaScriptSerializer().Serialize(UserID));
            strTrace.Append(Environment.NewLine);
            strTrace.Append("SystemTrace : ");
            strTrace.Append(new JavaScriptSerializer().Serialize(SystemTrace));
            strTrace.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(methodName, strTrace.ToString());
            TransactionJsonResponse objResponse = new TransactionJsonResponse();

            try
            {
                if (UserID > 0) 
                {
                    objResponse = ParseXmlNAction.DuplicateReceiptDetailIxdara(UserID,SystemTrace);
                    strTrace.Append(Environment.NewLine);
                    // The end trace carries the whole serialized response, so the receipt fields
                    // end up in the trace log.
                    GenericHandler.CreateFunctionEndTrace(methodName + Environment.NewLine + "Response : " + new JavaScriptSerializer().Serialize(objResponse));                   
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            // Unlike the report methods, the trace is written and cleared after the try block, so
            // it happens on success, on failure and when UserID is rejected.
            ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
            GenericHandler.TraceLog.Clear();
            return objResponse;
        }


        /// <summary>
        /// Forwards a tag request of message type 1, 2 or 3 to ParseXmlNAction.TagRequest and
        /// reshapes the resulting TransactionResponseModel into a TransactionJsonResponse with
        /// rounded amounts and control-print fields.
        /// </summary>
        public TransactionJsonResponse TagRequest(CashService.TransactionEntities.TagRequest objTagRequest)
        {
            string methodName = "TagRequest";
            System.Text.StringBuilder strTrace = new System.Text.StringBuilder();
            strTrace.Append("TransactionRequest : ");
            strTrace.Append(new JavaScriptSerializer().Serialize(objTagRequest));
            strTrace.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(methodName, strTrace.ToString());
            TransactionResponseModel objTransactionResponse = new TransactionResponseModel();

            try
            {
                if (objTagRequest != null)
                {
                    // Any other MessageType, or a null request, leaves objTransactionResponse as a
                    // new empty model, and the mapping below still runs on it and returns that
                    // default data.
                    if (objTagRequest.MessageType == 1 || objTagRequest.MessageType == 3 || objTagRequest.MessageType == 2)
                    {
                        objTransactionResponse = ParseXmlNAction.TagRequest(objTagRequest);
                        GenericHandler.CreateFunctionEndTrace(methodName + Environment.NewLine);
                    }
                }
            }
            catch (Exception ex)
            {
                // On failure the response code is set to the failure value, but any other fields
                // stay as they were on the model, so the mapping below still runs.
                objTransactionResponse.ResponseCode = CashTransactionStaticValue.ResponseCodeFailure;
                ErrorLogging.LogError(ex);
            }


            TransactionJsonResponse objResponse = new TransactionJsonResponse();
            objResponse.ResponseCode = objTransactionResponse.ResponseCode;
            // The lotto number is prefixed with CashTransactionStaticValue.ControlPrint only when
            // present; an empty or null number gives an empty string rather than a bare prefix.
            objResponse.IVULottoNumber = string.IsNullOrEmpty(objTransactionResponse.IVULottoNumber) ? string.Empty : CashTransactionStaticValue.ControlPrint + objTransactionResponse.IVULottoNumber;
            // IVUDrawInfo is always returned empty by this method.
            objResponse.IVUDrawInfo = string.Empty;
            objResponse.CloverGeneratedId = objTransactionResponse.CloverGeneratedId;
            // Monetary fields are rounded to two places with MidpointRounding.AwayFromZero, so
            // 2.345 becomes 2.35 and -2.345 becomes -2.35, where the default banker's rounding
            // would give 2.34 and -2.34.
            objResponse.MuncipalTax = Math.Round(objTransactionResponse.MuncipalTax, 2, MidpointRounding.AwayFromZero);
            objResponse.SalesTax = Math.Round(objTransactionResponse.SalesTax, 2, MidpointRounding.AwayFromZero);
            objResponse.ServiceTaxAmount = Math.Round(objTransactionResponse.ServiceTaxAmount, 2, MidpointRounding.AwayFromZero);
            objResponse.SystemTrace = objTransactionResponse.SystemTrace;
            objResponse.NonTaxableAmount = Math.Round(objTransactionResponse.NonTaxableAmount, 2, MidpointRounding.AwayFromZero);
            // Total goes through Convert.ToDecimal before rounding, unlike the other amounts,
            // which are rounded directly.
            objResponse.Total = Math.Round(Convert.ToDecimal(objTransactionResponse.Total), 2, MidpointRounding.AwayFromZero);
            objResponse.TransactionAmount = Math.Round(objTransactionResponse.TransactionAmount, 2, MidpointRounding.AwayFromZero);
            objResponse.TransactionID = objTransactionResponse.TransactionID;
            objResponse.TransactionType = objTransactionResponse.TransactionType;
            // The merchant address in the response is taken from the model's UserAddress field.
            objResponse.MerchantAddress = objTransactionResponse.UserAddress;
            // The control signature is emitted only together with a lotto number, so both are
            // empty or both are set.
            objResponse.ControlSignature = string.IsNullOrEmpty(objTransactionResponse.IVULottoNumber) ? string.Empty : CashTransactionStaticValue.ControlSignature;
            objResponse.BusinessName = objTransactionResponse.BusinessName;
            objResponse.AppVersionName = objTransactionResponse.AppVersionName;
            objResponse.AppVersionNumber = objTransactionResponse.AppVersionNumber;
            // ReducedStateTax is copied without the two-place rounding applied to the other tax
            // amounts.
            objResponse.ReducedStateTax = objTransactionResponse.ReducedStateTax;
            // The serialized response is appended to the shared trace, then written and cleared,
            // on every path including failures.
            GenericHandler.TraceLog.Append(Environment.NewLine);
            GenericHandler.TraceLog.Append("Response : " + new JavaScriptSerializer().Serialize(objResponse));
            ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
            GenericHandler.TraceLog.Clear();
            return objResponse;
        }



        /// <summary>
        /// Looks up a merchant through Report.SearchMID by user name and merchant ID.
        /// </summary>
        public MercahntSearch SerachMerchant(string UserName, string MerchantId)
        {
            string methodName = "SerachMerchant";
            System.Text.StringBuilder strTrace = new System.Text.StringBuilder();
            GenericHandler.CreateFunctionStartTrace(methodName, strTrace.ToString());
            MercahntSearch Response = new MercahntSearch();
            try
            {
                // Both values must be non-empty; otherwise the method returns an empty
                // MercahntSearch without querying or logging an error.
                if (!string.IsNullOrEmpty(UserName) && !string.IsNullOrEmpty(MerchantId))
                {
                    Response = Report.SearchMID(UserName, MerchantId);
                }
                GenericHandler.CreateFunctionEndTrace(methodName);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
            }
            return Response;
        }

        /// <summary>
        /// Voids and refunds a batch of payments one by one, returning how many of each succeeded.
        /// The same BulkVoidRefundRequest type carries both the request arrays and the result
        /// counts.
        /// </summary>
        public BulkVoidRefundRequest BulkVoidRefund(BulkVoidRefundRequest objBulkRequest)
        {
            string methodName = "BulkVoidRefund";
            System.Text.StringBuilder strTrace = new System.Text.StringBuilder();
            strTrace.Append("TransactionRequest : ");
            strTrace.Append(new JavaScriptSerializer().Serialize(objBulkRequest));
            strTrace.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(methodName, strTrace.ToString());
            // objResponse only collects ResponseCode and UserName across the loops; the returned
            // object is built from it afterwards.
            BulkVoidRefundRequest objResponse = new BulkVoidRefundRequest();
            // count tracks successful voids and refundcount successful refunds; they are declared
            // outside the try so partial progress survives an exception.
            int count = 0;
            int refundcount = 0; 
            try
            {
                if (objBulkRequest != null)
                {
                    string[] voidIds = objBulkRequest.voided_payments;
                    string[] Refundid = objBulkRequest.refunded_payments;
                    List<CashService.TransactionEntities.TagRequest> objTagRequest = new List<CashService.TransactionEntities.TagRequest>();
                    List<CashService.TransactionEntities.TagRequest> objRefundTagRequest = new List<CashService.TransactionEntities.TagRequest>();
                    // Only a populated array triggers a lookup; otherwise the list stays empty and
                    // the matching loop below is skipped.
                    if (!IsNullOrEmpty(voidIds))
                    {
                        // The IDs are joined into one comma-separated string, so ["a1","b2"]
                        // becomes "a1,b2", and Report.GetTransactionDetails returns one TagRequest
                        // per transaction it finds.
                        objTagRequest = Report.GetTransactionDetails(String.Join(",", voidIds));
                    }
                    if (!IsNullOrEmpty(Refundid))
                    {
                        objRefundTagRequest = Report.GetTransactionDetails(String.Join(",", Refundid));                        
                    }
                    if (objTagRequest != null && !IsNullOrEmpty(voidIds))
                    {
                        for (int i = 0; i < objTagRequest.Count(); i++)
                        {
                            // A new request is built carrying only UserName and UserSystemTrace
                            // from the looked-up transaction, and MessageType 2 marks it as a
                            // void.
                            CashService.TransactionEntities.TagRequest objRequest = new CashService.TransactionEntities.TagRequest();                           
                            objRequest.UserName = objTagRequest[i].UserName;                            
                            objRequest.UserSystemTrace = objTagRequest[i].UserSystemTrace;                           
                            objRequest.MessageType = 2;
                            TransactionResponseModel objTransactionResponse = new TransactionResponseModel();
                            // UserName is overwritten on every pass, so the returned UserName is
                            // that of the last transaction processed, refunds being handled after
                            // voids.
                            objResponse.UserName = objRequest.UserName;
                            objTransactionResponse = ParseXmlNAction.TagRequest(objRequest);
                            // Only a response code of exactly "TS" is counted; any other code is
                            // skipped silently and does not stop the loop.
                            if (objTransactionResponse.ResponseCode == "TS")
                            {
                                count = count + 1;
                            }
                        }
                    }
                    if (objRefundTagRequest != null && !IsNullOrEmpty(Refundid))
                    {
                        for (int i = 0; i < objRefundTagRequest.Count(); i++)
                        {
                            CashService.TransactionEntities.TagRequest objRequest = new CashService.TransactionEntities.TagRequest();
                            objRequest.UserName = objRefundTagRequest[i].UserName;
                            objRequest.UserSystemTrace = objRefundTagRequest[i].UserSystemTrace;
                            // Refunds use MessageType 3 and otherwise follow the same per-item
                            // path as voids.
                            objRequest.MessageType = 3;
                            TransactionResponseModel objTransactionResponse = new TransactionResponseModel();
                            objResponse.UserName = objRequest.UserName;
                            objTransactionResponse = ParseXmlNAction.TagRequest(objRequest);
                            if (objTransactionResponse.ResponseCode == "TS")
                            {
                                refundcount = refundcount + 1;
                            }
                        }
                    }
                    // The batch is reported as a success once both loops finish, even if some or
                    // all items did not return "TS"; the counts show how many actually succeeded.
                    objResponse.ResponseCode = CashTransactionStaticValue.ResponseCodeSuccess;
                }
            }
            catch (Exception ex)
            {
                // An exception mid-loop marks the batch as failed, but the counts reached so far
                // are still returned. For example, after two successful voids the result reads
                // voided_transactions "2" with the failure code.
                objResponse.ResponseCode = CashTransactionStaticValue.ResponseCodeFailure;
                ErrorLogging.LogError(ex);
            }

            // Example: three voids of which two return "TS", and two refunds of which one does,
            // give voided_transactions "2" and refunded_transactions "1" as strings.
            BulkVoidRefundRequest objResp = new BulkVoidRefundRequest();
            objResp.refunded_transactions = Convert.ToString(refundcount);
            objResp.voided_transactions = Convert.ToString(count);
            objResp.ResponseCode = objResponse.ResponseCode;
            objResp.UserName = objResponse.UserName;         
            GenericHandler.TraceLog.Append(Environment.NewLine);
            GenericHandler.TraceLog.Append("Response : " + new JavaScriptSerializer().Serialize(objResp));
            ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
            GenericHandler.TraceLog.Clear();
            return objResp;
        }


        /// <summary>
        /// Records a sale and returns a control number for it. Only CASH, CRED and DEBT payment
        /// methods are processed, and only when the token matches a user and the amount equals the
        /// sum of its parts.
        /// </summary>
        public ControlResponse GetControlNumber(string token, string paymentMethod, string authorizationType, string transactionDate, decimal amount, decimal salesAmount, decimal stateTax, decimal cityTax, decimal reducedStateTax, string transactionType, string referenceNumber, string extData)
        {
            TransactionRequest objRequest = new TransactionRequest();
            objRequest.Token = token;
            // Lotto generation is always enabled, ManualTaxType is fixed to "A", and
            // TransactionAmount is set to salesAmount rather than the gross amount.
            objRequest.AllowLotoGeneration = true;
            objRequest.MunicipalTax = cityTax;
            objRequest.ManualTaxType = "A";
            objRequest.TransactionAmount = salesAmount;
                       
            objRequest.amount = amount;
            objRequest.salesAmount = salesAmount;
            objRequest.StateTax = stateTax;
            objRequest.cityTax = cityTax;
            objRequest.extData = extData;
            objRequest.referenceNumber = referenceNumber;
            objRequest.ReducedStateTax = reducedStateTax;
            string methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            System.Text.StringBuilder strTrace = new System.Text.StringBuilder();
            // The token is blanked before the request is serialized into the trace and restored
            // right after, so the token never appears in the trace log; the restore must follow
            // before the request is used.
            objRequest.Token = null;
            GenericHandler.TraceLog.Append("Request : " + ParseXmlNAction.CreateXML(objRequest));
            objRequest.Token = token;
            GenericHandler.CreateFunctionStartTrace(methodName, strTrace.ToString());
            TransactionResponseModel objResponse = new TransactionResponseModel();
            ControlResponse objFinalResponse = new ControlResponse();

            // Any other payment method, including null or lowercase values, gets MessageType 2,
            // which the code below does not process, so the caller receives an unfilled
            // ControlResponse.
            if (paymentMethod == "CASH" || paymentMethod == "CRED" || paymentMethod == "DEBT")
            {
                objRequest.MessageType = 1;
            }
            else
            {
                objRequest.MessageType = 2;
            }

            User objUser;
            try
            {
                if (objRequest.MessageType == 1)
                {
                    using (CashServiceContext context = new CashServiceContext())
                    {
                        // The user is found by exact token match through the CashServiceContext;
                        // the first match is used and no match falls through to the invalid-token
                        // error.
                        objUser = context.User.Where(p => p.Token == token).FirstOrDefault();

                        if (objUser != null)
                        {
                            objRequest.UserID = objUser.UserId;
                            // The check is exact decimal equality with no tolerance: salesAmount
                            // 10.00, stateTax 1.05, cityTax 0.10 and reducedStateTax 0 require
                            // amount 11.15, and 11.16 is rejected with "Invalid Total amount".
                            if (amount == stateTax + cityTax + salesAmount + reducedStateTax)
                            {
                                objResponse = ParseXmlNAction.saveCashTransactionIxdaRa(objRequest);
                                // The control number is "CONTROL:" followed by the lotto number
                                // from saveCashTransactionIxdaRa, then fixed trailing text after a
                                // CRLF line break.
                                objFinalResponse.ControlNumber = "CONTROL:" + objResponse.IVULottoNumber + "\r\nP.S \r\nProcessed by DorviRix";
                                objFinalResponse.referenceNumber = objRequest.referenceNumber;
                                objFinalResponse.ErrorCode = string.Empty;
                                objFinalResponse.ErrorMessage = string.Empty;
                            }
                            else
                            {
                                // Validation failures return error code V1 with a message and
                                // clear both the control number and the reference number.
                                objFinalResponse.ControlNumber = string.Empty;
                                objFinalResponse.ErrorCode = "V1";
                                objFinalResponse.ErrorMessage = "Invalid Total amount";
                                objFinalResponse.referenceNumber = string.Empty;
                            }
                        }
                        else
                        {
                            objFinalResponse.ControlNumber = string.Empty;
                            objFinalResponse.ErrorCode = "V1";
                            objFinalResponse.ErrorMessage = "Invalid token";
                            objFinalResponse.referenceNumber = string.Empty;
                        }
                        GenericHandler.CreateFunctionEndTrace(methodName);
                    }
                }
            }
            catch (Exception ex)
            {
                // The failure code goes onto the internal model, not onto objFinalResponse, so
                // after an exception the caller receives whatever objFinalResponse held with no
                // error code.
                objResponse.ResponseCode = CashTransactionStaticValue.ResponseCodeFailure;
                ErrorLogging.LogError(ex);
            }
            strTrace.Append(Environment.NewLine);
            GenericHandler.CreateFunctionEndTrace(methodName + Environment.NewLine + "Response : " + ParseXmlNAction.CreateXML(objFinalResponse));
            // The trace is written here, but this method does not clear TraceLog afterwards.
            ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
            return objFinalResponse;
        }

        /// <summary>
        /// Passes a file name and message to EmailSend.UploadToFolder and returns the original file
        /// name together with the UpdatedFileName that call sets on the object it is given.
        /// </summary>
        public UploadAndSendEmail SendEmail(UploadAndSendEmail objUploadAndSendEmail)
        {
            // A null argument throws here, before the try block, so the exception reaches the
            // caller.
            UploadAndSendEmail objFile = new UploadAndSendEmail();
            objFile.FileName = objUploadAndSendEmail.FileName;
            string methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            System.Text.StringBuilder strTrace = new System.Text.StringBuilder();
            strTrace.Append("TransactionRequest : ");
            // Only the file name is serialized into the request trace; the message text is left
            // out.
            strTrace.Append(new JavaScriptSerializer().Serialize(objFile));
            strTrace.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(methodName, strTrace.ToString());
            try
            {
                UploadAndSendEmail objResponse = new UploadAndSendEmail();
                objResponse.FileName = objUploadAndSendEmail.FileName;
                objResponse.Message = objUploadAndSendEmail.Message;
                // UploadToFolder works on objResponse in place, which is why UpdatedFileName is
                // read back from that same object afterwards.
                CashService.Business.EmailSend.UploadToFolder(objResponse);

                objFile.FileName = objResponse.FileName;
                objFile.UpdatedFileName = objResponse.UpdatedFileName;
                GenericHandler.TraceLog.Append(Environment.NewLine);
                GenericHandler.TraceLog.Append("Response : " + new JavaScriptSerializer().Serialize(objFile));
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
            }
            catch (Exception ex)
            {
                // On failure the trace log is neither written nor cleared here, and the returned
                // object carries only the original FileName.
                ErrorLogging.LogError(ex);
            }
            return objFile;
        }
        /// <summary>
        /// Saves the given bytes under the fixed name "Upload.docx" through an EmailSend instance
        /// and returns a fixed confirmation text; there is no try block, so upload errors reach the
        /// caller.
        /// </summary>
        public string FileUploadAndEmailSend(Byte[] FileBytes)
        {
            CashService.Business.EmailSend EmailSend = new CashService.Business.EmailSend();
            string FileName = "Upload.docx";
            EmailSend.UploadToFolder(FileName, FileBytes);
            string messageBody = string.Format("Your file has been uploaded " );
            return messageBody;
        }
        /// <summary>
        /// Ignores FileName and always returns the same fixed confirmation text.
        /// </summary>
        public string GetFileMessage(string FileName)
        {
            string messageBody = string.Format("Your file has been uploaded ");
            return messageBody;
        }


        /// <summary>
        /// Saves a tender detail list through ParseXmlNAction.SaveTenderDetails, returning an empty
        /// TenderResponseListModel if that call throws.
        /// </summary>
        public TenderResponseListModel SaveTenderDetails(TenderDetailRequestList tenderModel)
        {
            string methodName = "SaveTenderDetails";
            System.Text.StringBuilder strTrace = new System.Text.StringBuilder();
            GenericHandler.CreateFunctionStartTrace(methodName, strTrace.ToString());
            // The request is serialized to XML into the shared trace before the call, so it is in
            // the log whether or not the save succeeds.
            GenericHandler.TraceLog.Append("Request : " + ParseXmlNAction.CreateXML(tenderModel));
            TenderResponseListModel objTenderResponse = new TenderResponseListModel();
            try
            {
                objTenderResponse = ParseXmlNAction.SaveTenderDetails(tenderModel);               
            }
            catch (Exception ex)
            {
                // On failure the trace is written and cleared here, and the response step below
                // then writes a second, shorter trace entry.
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
            }
            GenericHandler.TraceLog.Append(Environment.NewLine);
            GenericHandler.CreateFunctionEndTrace(methodName + Environment.NewLine + "Response : " + ParseXmlNAction.CreateXML(objTenderResponse));
            ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
            GenericHandler.TraceLog.Clear();
            return objTenderResponse;
        }

        /// <summary>
        /// Same flow as SaveTenderDetails, but the input is a plain list passed to
        /// ParseXmlNAction.UpdateTenderDetails.
        /// </summary>
        public TenderResponseListModel UpdateTenderDetails(List<TenderDetailRequest> tenderModel)
        {
            string methodName = "UpdateTenderDetails";
            System.Text.StringBuilder strTrace = new System.Text.StringBuilder();
            GenericHandler.CreateFunctionStartTrace(methodName, strTrace.ToString());
            GenericHandler.TraceLog.Append("Request : " + ParseXmlNAction.CreateXML(tenderModel));
            TenderResponseListModel objTenderResponse = new TenderResponseListModel();
            try
            {
                objTenderResponse = ParseXmlNAction.UpdateTenderDetails(tenderModel);               
            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
            }
            GenericHandler.TraceLog.Append(Environment.NewLine);
            GenericHandler.CreateFunctionEndTrace(methodName + Environment.NewLine + "Response : " + ParseXmlNAction.CreateXML(objTenderResponse));
            ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
            GenericHandler.TraceLog.Clear();
            return objTenderResponse;
        }

        /// <summary>
        /// Retrieves tender data through ParseXmlNAction.RetrieveReportalble, returning an empty
        /// model on failure.
        /// </summary>
        public TenderResponseListModel RetrieveReportalble(TenderDetailRequest tenderModel)
        {
            string methodName = "RetrieveReportalble";
            System.Text.StringBuilder strTrace = new System.Text.StringBuilder();
            GenericHandler.CreateFunctionStartTrace(methodName, strTrace.ToString());
            GenericHandler.TraceLog.Append("Request : " + ParseXmlNAction.CreateXML(tenderModel));
            TenderResponseListModel objTenderResponse = new TenderResponseListModel();
            try
            {
                objTenderResponse = ParseXmlNAction.RetrieveReportalble(tenderModel);
                // Returning from inside the try means the success path skips the response trace
                // and the final LogTrace and Clear; only the failure path reaches the code after
                // the catch.
                return objTenderResponse;
            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
            }
            GenericHandler.TraceLog.Append(Environment.NewLine);
            GenericHandler.CreateFunctionEndTrace(methodName + Environment.NewLine + "Response : " + ParseXmlNAction.CreateXML(objTenderResponse));
            ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
            GenericHandler.TraceLog.Clear();
            return objTenderResponse;
        }

        /// <summary>
        /// Fetches tender details; it follows the same trace, catch and response-logging order as
        /// SaveTenderDetails.
        /// </summary>
        public TenderResponseListModel GetTenderDetails(TenderDetailRequest tenderModel)
        {
            string methodName = "GetTenderDetails";
            System.Text.StringBuilder strTrace = new System.Text.StringBuilder();
            GenericHandler.CreateFunctionStartTrace(methodName, strTrace.ToString());
            GenericHandler.TraceLog.Append("Request : " + ParseXmlNAction.CreateXML(tenderModel));
            TenderResponseListModel objTenderResponse = new TenderResponseListModel();
            try
            {
                objTenderResponse = ParseXmlNAction.GetTenderDetails(tenderModel);               
            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
            }
            GenericHandler.TraceLog.Append(Environment.NewLine);
            GenericHandler.CreateFunctionEndTrace(methodName + Environment.NewLine + "Response : " + ParseXmlNAction.CreateXML(objTenderResponse));
            ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
            GenericHandler.TraceLog.Clear();
            return objTenderResponse;
        }

        /// <summary>
        /// Stores a reporting mode for a merchant through ParseXmlNAction.SaveReportingMode; the
        /// request values are not added to the trace.
        /// </summary>
        public StringResponse SaveReportingMode(string MerchantId, string reportingMode)
        {
            string methodName = "SaveReportingMode";
            System.Text.StringBuilder strTrace = new System.Text.StringBuilder();
            GenericHandler.CreateFunctionStartTrace(methodName, strTrace.ToString());           
            StringResponse stringResponse = new StringResponse();
            try
            {
                stringResponse = ParseXmlNAction.SaveReportingMode(MerchantId,reportingMode);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
            }
            GenericHandler.TraceLog.Append(Environment.NewLine);
            GenericHandler.CreateFunctionEndTrace(methodName + Environment.NewLine + "Response : " + ParseXmlNAction.CreateXML(stringResponse));
            ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
            GenericHandler.TraceLog.Clear();
            return stringResponse;
        }
        /// <summary>
        /// Reads the reporting mode for a merchant, returning an empty StringResponse if the lookup
        /// throws.
        /// </summary>
        public StringResponse GetReportingMode(string MerchantId)
        {
            string methodName = "GetReportingMode";
            System.Text.StringBuilder strTrace = new System.Text.StringBuilder();
            GenericHandler.CreateFunctionStartTrace(methodName, strTrace.ToString());         
            StringResponse stringResponse = new StringResponse();
            try
            {
                stringResponse = ParseXmlNAction.GetReportingMode(MerchantId);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
            }
            GenericHandler.TraceLog.Append(Environment.NewLine);
            // This response is concatenated as text through ToString instead of being serialized
            // with CreateXML as in SaveReportingMode.
            GenericHandler.CreateFunctionEndTrace(methodName + Environment.NewLine + "Response : " + stringResponse);
            ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
            GenericHandler.TraceLog.Clear();
            return stringResponse;
        }

        /// <summary>
        /// Ignores its argument and returns a MercahntSearch whose UserName is "testXml", running
        /// through the usual trace steps.
        /// </summary>
        public MercahntSearch xmltest(MercahntSearch objrequest)
        {
            string methodName = "xmltest";
            System.Text.StringBuilder strTrace = new System.Text.StringBuilder();
            GenericHandler.CreateFunctionStartTrace(methodName, strTrace.ToString());
            MercahntSearch Response = new MercahntSearch();
            try
            {
                Response.UserName = "testXml";
                GenericHandler.CreateFunctionEndTrace(methodName);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
            }
            GenericHandler.TraceLog.Append(Environment.NewLine);
            GenericHandler.TraceLog.Append("Response : ");
            ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
            GenericHandler.TraceLog.Clear();
            return Response;
        }

        /// <summary>
        /// Ignores its argument and returns a MercahntSearch whose UserName is "hello", with no
        /// tracing.
        /// </summary>
        public MercahntSearch Testxml(MercahntSearch objrequest)
        {
            MercahntSearch result = new MercahntSearch();
            result.UserName = "hello";
            return result;
        }

        /// <summary>
        /// Passes every argument unchanged to a new BatchData instance and returns its status; with
        /// no try block here, exceptions reach the caller.
        /// </summary>
        public StatusResponse SaveCloverTransactionDetails(string MerchantId, string PaymentId, string OrderId, string AccessToken, Note noteData, string app_type, string RefundId, string CloverMerchantID, string PaymentType, string TerminalID)
        {
            BatchData objbatchData = new BatchData();
            StatusResponse objstatusres = objbatchData.SaveCloverTransactionDetails(MerchantId, PaymentId, OrderId, AccessToken, noteData, app_type, RefundId, CloverMerchantID, PaymentType, TerminalID);
            return objstatusres;
        }

        /// <summary>
        /// Passes the order, payment and tip amount to a new BatchData instance and returns its
        /// status without tracing or error handling.
        /// </summary>
        public StatusResponse SaveCloverTipDetails(string OrderId, string PaymentId, decimal TipAmount)
        {
            BatchData objbatchData = new BatchData();
            StatusResponse objstatusres = objbatchData.SaveCloverTipDetails(OrderId, PaymentId, TipAmount);
            return objstatusres;
        }

    }


}
