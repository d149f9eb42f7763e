/*
 * Exposes the ParadigmGateway service operations. Most of them log the request, create a fresh
 * business-layer object, hand it one call, then log and return that call's response. Exceptions
 * raised inside the try blocks are caught and logged. The caller then gets the response object
 * created at the top of the method, so a default-constructed response (false for
 * CheckDBANameExists, null for CreateBatchOnRisk) usually signals an error; UploadToFolder
 * rethrows instead. The CashService-style methods build trace text through GenericHandler, then
 * write the static TraceLog buffer with ErrorLogging.LogTrace and Clear it. Several operations
 * left-pad merchant IDs with zeros to 15 characters, and GenerateOtpTap also pads terminal IDs to
 * 8.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Data.SqlClient;
using System.Text;
using System.Configuration;
using System.Collections;
using System.Web.Security;
using System.Security.Cryptography;
using System.ServiceModel.Activation;
using ACHProfitStar;
using ECommerce.Business;
using Newtonsoft.Json;
using DraviVex.BusinessLayer;
using DraviVex.Models;
using Cache = System.Web.HttpContext;
using System.Web.UI.WebControls;
using System.Reflection;
using System.Web.Script.Serialization;
using BatchCloseOut.Model;
using BatchCloseOut.Business;
using System.Drawing.Imaging;
using System.IO;
using MobileApp.Utility;
using MobileApp.Model;
using DraviVex.BusinessLayer;
using ZendeskApp.Model;
using ZendeskApp.Utility;
using CAPKeyDownload;
using VisaAcceptanceCloud;
using MobileApp.Model.CashTrackingModel;

namespace ElvaDor
{
    public partial class ParadigmGateway : IParadigmGateway
    {
        #region Helpers

        /// <summary>
        /// Returns true for both a null reference and a zero-length array, so callers can test
        /// either case with one check. For example, new int[0] and a null string[] both give true,
        /// while new[] { 1 } gives false. Being generic, it accepts arrays of any element type.
        /// </summary>
        public static bool IsNullOrEmpty<T>(T[] array)
        {
            return (array == null || array.Length == 0);
        }

        #endregion
        /// <summary>
        /// Hands the upload to EmailSend.UploadFile using a copy of the caller's FileName and
        /// Message. It then reads FileName and UpdatedFileName back from that copy, so the response
        /// reflects whatever UploadFile wrote into the object it was given. If anything throws, the
        /// error is logged and the caller gets a response holding only the original FileName.
        /// </summary>
        public CashService.TransactionEntities.UploadAndSendEmail UploadLogFile(CashService.TransactionEntities.UploadAndSendEmail objUploadAndSendEmail)
        {
            // The response is created and given the caller's FileName before the try block, so the
            // file name is returned even on failure.
            CashService.TransactionEntities.UploadAndSendEmail UploadAndSendEmailResponse = new CashService.TransactionEntities.UploadAndSendEmail();
            UploadAndSendEmailResponse.FileName = objUploadAndSendEmail.FileName;

            string functionName = "UploadLogFile";
            StringBuilder message = new StringBuilder();
            message.Append("TransactionRequest : ");
            message.Append(new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(UploadAndSendEmailResponse));
            message.Append(Environment.NewLine);
            CashService.Utility.GenericHandler.CreateFunctionStartTrace(functionName, message.ToString());
            try
            {
                // A separate object is passed on, so UploadFile never receives the caller's
                // request instance.
                CashService.TransactionEntities.UploadAndSendEmail InUploadAndSendEmail = new CashService.TransactionEntities.UploadAndSendEmail();
                InUploadAndSendEmail.FileName = objUploadAndSendEmail.FileName;
                InUploadAndSendEmail.Message = objUploadAndSendEmail.Message;

                CashService.Business.EmailSend.UploadFile(InUploadAndSendEmail);

                // Both values are read after UploadFile returns, because that call can change the
                // object it received.
                UploadAndSendEmailResponse.FileName = InUploadAndSendEmail.FileName;
                UploadAndSendEmailResponse.UpdatedFileName = InUploadAndSendEmail.UpdatedFileName;

                // TraceLog is reached through the type name, so it is a static buffer shared by
                // every method that uses GenericHandler. The response is appended here before the
                // whole buffer is written out.
                CashService.Utility.GenericHandler.TraceLog.Append(Environment.NewLine);
                CashService.Utility.GenericHandler.TraceLog.Append(@"Response : " + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(UploadAndSendEmailResponse));

                //trace log
                CashService.Utility.ErrorLogging.LogTrace(CashService.Utility.GenericHandler.TraceLog.ToString());
                // Clearing after LogTrace keeps this call's trace text out of the next write. On
                // the exception path this step is skipped and the buffer keeps its contents.
                CashService.Utility.GenericHandler.TraceLog.Clear();
            }
            catch (Exception ex)
            {
                CashService.Utility.ErrorLogging.LogError(ex);
            }


            return UploadAndSendEmailResponse;
        }

        /// <summary>
        /// Writes the raw bytes to a file named LogFile_ followed by the date, the time and .txt,
        /// in the folder set by the FileUploadPath app setting. It returns a fixed confirmation
        /// string.
        /// </summary>
        public string UploadToFolder(byte[] pFileBytes)
        {
            string LogFileName = "LogFile";

            FileStream fs = null;
            // The file name is appended directly to this setting, so the configured value must end
            // with a directory separator for the file to land inside that folder.
            string strSaveFilePath = ConfigurationManager.AppSettings.Get("FileUploadPath");
            string strCurrentDate = Convert.ToString(DateTime.UtcNow.ToString("yyyy-MM-dd"));
            string strCurrentTime = Convert.ToString(DateTime.Now.ToString("hh-mm-ss"));

            strCurrentDate = strCurrentDate + strCurrentTime;

            string strFileName = LogFileName + "_" + strCurrentDate + ".txt";
            try
            {
                // When the FileUploadPath setting is missing or empty, nothing is written, but the
                // same confirmation string is still returned.
                if (!string.IsNullOrEmpty(strSaveFilePath))
                {
                    if (!string.IsNullOrEmpty(strFileName))
                    {
                        string pathString = strSaveFilePath + strFileName;
                        // OpenOrCreate opens an existing file of the same name instead of failing.
                        // Writing starts at position 0, so a shorter payload leaves the old file's
                        // trailing bytes in place.
                        fs = new FileStream(pathString, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.ReadWrite);


                        // The using block disposes the stream, which closes the file handle
                        // whether or not Write throws.
                        using (FileStream f = fs)
                        {
                            f.Write(pFileBytes, 0, pFileBytes.Length);
                        }
                    }
                }
            }
            catch
            {
                // Any exception, including one from a null pFileBytes or a bad path, reaches the
                // caller unchanged.
                throw;
            }
            return string.Format("Your file has been uploaded ");
        }

        /// <summary>
        /// Fetches tax details for a merchant through ParseXmlNAction.GetTaxDetails. A null or
        /// empty MerchantId skips the lookup and returns an empty response. The shared trace buffer
        /// is written and cleared after the try/catch, so that happens on the success, skip and
        /// error paths alike.
        /// </summary>
        public CashService.TransactionEntities.TaxDetailsResponce GetTaxDetails(string MerchantId)
        {
            string functionName = "GetTaxDetails";
            StringBuilder message = new StringBuilder();
            message.Append("MerchantID : ");
            message.Append(new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(MerchantId));
            message.Append(Environment.NewLine);
            CashService.Utility.GenericHandler.CreateFunctionStartTrace(functionName, message.ToString());
            CashService.TransactionEntities.TaxDetailsResponce objResponse = new CashService.TransactionEntities.TaxDetailsResponce();
            try
            {
                // Without this guard an empty ID would reach the business layer; with it the
                // caller simply gets the default-constructed response.
                if (!string.IsNullOrEmpty(MerchantId))
                {
                    objResponse = CashService.Business.ParseXmlNAction.GetTaxDetails(MerchantId);
                    message.Append(Environment.NewLine);
                    CashService.Utility.GenericHandler.CreateFunctionEndTrace(functionName + Environment.NewLine + @"Response : " + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(objResponse));
                }
            }
            catch (Exception ec)
            {
                CashService.Utility.ErrorLogging.LogError(ec);
            }

            //trace log
            CashService.Utility.ErrorLogging.LogTrace(CashService.Utility.GenericHandler.TraceLog.ToString());
            CashService.Utility.GenericHandler.TraceLog.Clear();

            return objResponse;
        }

        /// <summary>
        /// Returns the merchant tender summary rows from Report.GetMerchantTenderSummery. It does
        /// so only when FromDate, Todate and MerchantId are all non-empty. Otherwise it returns a
        /// one-element sequence whose ErrorDetails names every missing field.
        /// </summary>
        public IEnumerable<CashService.TransactionEntities.TenderSummeryResponse> GetTenderSummery
           (CashService.TransactionEntities.TenderSummeryRequest objTenderMerchantRequest)
        {
            // The serialized request is built into the function name, so the trace entry records
            // the call's parameters alongside its name.
            string functionName = "GetTenderSummery(" + CashService.Utility.GenericHandler.SerializeToXml(objTenderMerchantRequest) + ")";
            StringBuilder message = new StringBuilder();
            CashService.Utility.GenericHandler.CreateFunctionStartTrace(functionName, message.ToString());
            // Starting from an empty sequence means an exception in the business call yields an
            // empty result rather than null.
            IEnumerable<CashService.TransactionEntities.TenderSummeryResponse> tenderSummeryResponse = Enumerable.Empty<CashService.TransactionEntities.TenderSummeryResponse>();
            try
            {
                if (!string.IsNullOrEmpty(objTenderMerchantRequest.FromDate) && !string.IsNullOrEmpty(objTenderMerchantRequest.Todate) && !string.IsNullOrEmpty(objTenderMerchantRequest.MerchantId))
                {
                    tenderSummeryResponse = CashService.Business.Report.GetMerchantTenderSummery(objTenderMerchantRequest);
                }
                else
                {
                    CashService.TransactionEntities.TenderSummeryResponse objTender = new CashService.TransactionEntities.TenderSummeryResponse();
                    // The checks run in the order MerchantId, FromDate, Todate, each appending its
                    // text. For example, a request missing MerchantId and Todate gets the merchant
                    // message followed by the To Date message.
                    if (string.IsNullOrEmpty(objTenderMerchantRequest.MerchantId))
                        objTender.ErrorDetails = @" Merchant Id must be avalable ! ";
                    if (string.IsNullOrEmpty(objTenderMerchantRequest.FromDate))
                        objTender.ErrorDetails = objTender.ErrorDetails + @" From Date must present in request ! ";
                    if (string.IsNullOrEmpty(objTenderMerchantRequest.Todate))
                        objTender.ErrorDetails = objTender.ErrorDetails + @" To Date must present in request !";

                    List<CashService.TransactionEntities.TenderSummeryResponse> lastTenderSummeryResponce = new List<CashService.TransactionEntities.TenderSummeryResponse>();
                    lastTenderSummeryResponce.Add(objTender);
                    // The query is deferred, so it runs only when the result is enumerated. It
                    // projects a new response that carries nothing but ErrorDetails.
                    tenderSummeryResponse = from err in lastTenderSummeryResponce select new CashService.TransactionEntities.TenderSummeryResponse { ErrorDetails = err.ErrorDetails };

                }
                CashService.Utility.GenericHandler.SerializeToXml(tenderSummeryResponse);
                CashService.Utility.GenericHandler.CreateFunctionEndTrace(functionName);
            }
            catch (Exception ec)
            {
                //trace log
                CashService.Utility.ErrorLogging.LogTrace(CashService.Utility.GenericHandler.TraceLog.ToString());
                CashService.Utility.GenericHandler.TraceLog.Clear();
                CashService.Utility.ErrorLogging.LogError(ec);
            }
            return tenderSummeryResponse;
        }

        /// <summary>
        /// Fetches instant-funding details after padding MerchantId to 15 characters with leading
        /// zeros. For example, "12345" becomes "000000000012345"; IDs already 15 or more characters
        /// long are left as they are. The other two IDs are passed through unchanged.
        /// </summary>
        public CashService.TransactionEntities.GetInstantFundingResponse GetInstantFundingDetails(string MerchantId, string CloverMerchantID, string TerminalID)
        {
            string functionName = "GetInstantFundingDetails";
            StringBuilder message = new StringBuilder();
            message.Append("MerchantID : ");
            message.Append(new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(MerchantId));
            message.Append(Environment.NewLine);
            CashService.Utility.GenericHandler.CreateFunctionStartTrace(functionName, message.ToString());

            CashService.TransactionEntities.GetInstantFundingResponse objResponse = new CashService.TransactionEntities.GetInstantFundingResponse();
            try
            {
                // The padding sits inside the try block, so a null MerchantId throws here, is
                // logged, and the default-constructed response is returned.
                MerchantId = MerchantId.PadLeft(15, '0');
                
                WriteLog(@"GetInstantFunding Request Below : {message:" + functionName + "_" + MerchantId + "_" + TerminalID + "}");

                objResponse = CashService.Business.ParseXmlNAction.GetInstantFundingDetails(MerchantId, CloverMerchantID, TerminalID);
                WriteLog(@"GetInstantFundingDetails  Below : " + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(objResponse));
                message.Append(Environment.NewLine);
                CashService.Utility.GenericHandler.CreateFunctionEndTrace(functionName + Environment.NewLine + @"Response : " + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(objResponse));
            }
            catch (Exception ec)
            {
                CashService.Utility.ErrorLogging.LogError(ec);
            }



            //trace log
            CashService.Utility.ErrorLogging.LogTrace(CashService.Utility.GenericHandler.TraceLog.ToString());
            CashService.Utility.GenericHandler.TraceLog.Clear();

            return objResponse;
        }

        /// <summary>
        /// Requests an OTP from GetMerchantOTPDetails.GenerateOtpTap for a merchant and terminal.
        /// The merchant ID is padded to 15 digits and the terminal ID to 8, so "123" becomes
        /// "00000123". A null or empty MerchantId returns the default-constructed response without
        /// a call.
        /// </summary>
        public CashService.TransactionEntities.GenerateOtpQuadeLioResponse GenerateOtpTap(string MerchantId, string TerminalID)
        {
            string functionName = "GetTaxDetails";
            StringBuilder message = new StringBuilder();
            message.Append("MerchantID : ");
            message.Append(new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(MerchantId));
            message.Append(Environment.NewLine);
            CashService.Utility.GenericHandler.CreateFunctionStartTrace(functionName, message.ToString());
            CashService.TransactionEntities.GenerateOtpQuadeLioResponse objResponse = new CashService.TransactionEntities.GenerateOtpQuadeLioResponse();
            CashService.Business.GetMerchantOTPDetails getMerchantOTP = new CashService.Business.GetMerchantOTPDetails();
            try
            {
                if (!string.IsNullOrEmpty(MerchantId))
                {
                    MerchantId = MerchantId.PadLeft(15, '0');
                    // A null TerminalID throws here, inside the try. The exception is recorded
                    // through WriteLog and the empty response is returned.
                    TerminalID = TerminalID.PadLeft(8, '0');
                    objResponse = getMerchantOTP.GenerateOtpTap(MerchantId, TerminalID);
                    message.Append(Environment.NewLine);
                    CashService.Utility.GenericHandler.CreateFunctionEndTrace(functionName + Environment.NewLine + @"Response : " + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(objResponse));
                }
            }
            catch (Exception ec)
            {
                // Errors are recorded only through WriteLog here; ErrorLogging.LogError is not
                // called.
                WriteLog("GenerateOtpTap : " + ec);
            }
           
            return objResponse;
        }


        /// <summary>
        /// Pads the request's MerchantId to 15 characters, then passes the whole request to
        /// UpdateInstantFundingDetails.UpdateInstantFundingData and returns its result. Exceptions
        /// from the business call are logged as inner exception and message, and the caller gets an
        /// empty response.
        /// </summary>
        public CashService.TransactionEntities.InstantFundResponse UpdateInstantFundingData(CashService.TransactionEntities.InstantfundingRequest instantfundingRequest)
        {
            string functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + functionName);
            WriteLog("UpdateInstantFunding Request: " + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(instantfundingRequest));
            string responseRemoting = string.Empty;
            CashService.TransactionEntities.InstantFundResponse instantFundResponse = new CashService.TransactionEntities.InstantFundResponse();
            // The padding runs before the try block, so a null request or a null MerchantId throws
            // straight to the caller instead of being logged. The caller's request object is
            // changed in place.
            instantfundingRequest.MerchantId = instantfundingRequest.MerchantId.PadLeft(15, '0');
            try
            {
                CashService.Business.UpdateInstantFundingDetails updateInstantFundingDetails = new CashService.Business.UpdateInstantFundingDetails();
                instantFundResponse = updateInstantFundingDetails.UpdateInstantFundingData(instantfundingRequest);

                WriteLog(" Update Instant Funding Data Response : {message:" + responseRemoting + "}");



            }
            catch (Exception eorrorLog)
            {
                WriteLog("Update Invoice Payment : " + Convert.ToString(eorrorLog.InnerException));
                WriteLog("Update Invoice Payment Exception Message : " + Convert.ToString(eorrorLog.Message));
            }
            return instantFundResponse;
        }

        /// <summary>
        /// Follows the same padding-then-delegate flow as UpdateInstantFundingData, but calls
        /// UpdateInstantFundingAccountDetail and returns a GetInstantFundingResponse. A fresh
        /// UpdateInstantFundingDetails instance is created for each call.
        /// </summary>
        public CashService.TransactionEntities.GetInstantFundingResponse UpdateInstantFundingAccountDetail(CashService.TransactionEntities.InstantfundingAccountDetailRequest instantfundingAccountDetailRequest)
        {
            string functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + functionName);
            WriteLog("UpdateInstantFunding Request: " + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(instantfundingAccountDetailRequest));
            string responseRemoting = string.Empty;
            CashService.TransactionEntities.GetInstantFundingResponse instantFundResponse = new CashService.TransactionEntities.GetInstantFundingResponse();
            // Like the other update methods, this pads outside the try block, so null input
            // propagates as an exception and the request's MerchantId is changed in place.
            instantfundingAccountDetailRequest.MerchantId = instantfundingAccountDetailRequest.MerchantId.PadLeft(15, '0');
            try
            {
                CashService.Business.UpdateInstantFundingDetails updateInstantFundingDetails = new CashService.Business.UpdateInstantFundingDetails();
                instantFundResponse = updateInstantFundingDetails.UpdateInstantFundingAccountDetail(instantfundingAccountDetailRequest);

                WriteLog(" Update Invoice Payment Response : {message:" + responseRemoting + "}");



            }
            catch (Exception eorrorLog)
            {
                WriteLog("Update Invoice Payment : " + Convert.ToString(eorrorLog.InnerException));
                WriteLog("Update Invoice Payment Exception Message : " + Convert.ToString(eorrorLog.Message));
            }
            return instantFundResponse;
        }

        /// <summary>
        /// Looks up instant-funding time-zone data through
        /// UpdateInstantFundingDetails.GetInstantFundingTimeZone. The request's MerchantId is
        /// padded to 15 characters before the lookup.
        /// </summary>
        public CashService.TransactionEntities.GetInstantFundingTimeZoneResponse GetInstantFundingTimeZone(CashService.TransactionEntities.InstantFundingTimeZoneRequest instantFundingTimeZoneRequest)
        {
            string functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + functionName);
            WriteLog("UpdateInstantFunding Request: " + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(instantFundingTimeZoneRequest));
            string responseRemoting = string.Empty;
            CashService.TransactionEntities.GetInstantFundingTimeZoneResponse instantFundingTimeZoneResponse = new CashService.TransactionEntities.GetInstantFundingTimeZoneResponse();
            // The padding runs outside the try block, so a null request or MerchantId reaches the
            // caller as an exception.
            instantFundingTimeZoneRequest.MerchantId = instantFundingTimeZoneRequest.MerchantId.PadLeft(15, '0');
            try
            {
                CashService.Business.UpdateInstantFundingDetails updateInstantFundingDetails = new CashService.Business.UpdateInstantFundingDetails();
                instantFundingTimeZoneResponse = updateInstantFundingDetails.GetInstantFundingTimeZone(instantFundingTimeZoneRequest);

                WriteLog(" Update Invoice Payment Response : {message:" + responseRemoting + "}");



            }
            catch (Exception eorrorLog)
            {
                WriteLog("Update Invoice Payment : " + Convert.ToString(eorrorLog.InnerException));
                WriteLog("Update Invoice Payment Exception Message : " + Convert.ToString(eorrorLog.Message));
            }
            return instantFundingTimeZoneResponse;
        }

        /// <summary>
        /// Validates a bulk inventory upload and passes it to BLInventoryBulkUpload. The business
        /// result's Notification is turned into a response with a Success or Failed status.
        /// </summary>
        public MobileApp.Model.BulkItemUploadResponse BulkUploadInventory(MobileApp.Model.BulkItemUploadRequest bulkItemUploadRequest)
        {
            string functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            WriteLog("UploadInventory Request: " + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(bulkItemUploadRequest));
            WriteLog("start function " + functionName);
            MobileApp.Model.BulkItemUploadResponse bulkItemUploadResponse = new MobileApp.Model.BulkItemUploadResponse();
            try
            {
                // A MerchantID of zero is treated as not supplied and returns Failed at once, so
                // LocationNumber is not checked in that case.
                if (bulkItemUploadRequest.MerchantID == 0)
                {
                    bulkItemUploadResponse.Status = "Failed";
                    bulkItemUploadResponse.Message = "Please provide MerchantID";
                    return bulkItemUploadResponse;
                }
                // Checked only after MerchantID passes; a zero LocationNumber likewise returns
                // Failed with its own message.
                if (bulkItemUploadRequest.LocationNumber == 0)
                {
                    bulkItemUploadResponse.Status = "Failed";
                    bulkItemUploadResponse.Message = "Please provide LocationNumber";
                    return bulkItemUploadResponse;
                }

                // The upload object is constructed with the request, and the same request is
                // passed again to UploadExcelFile.
                MobileApp.Business.BLInventoryBulkUpload bLInventoryBulkUpload = new MobileApp.Business.BLInventoryBulkUpload(bulkItemUploadRequest);
                MobileApp.Model.Notification notification = bLInventoryBulkUpload.UploadExcelFile(bulkItemUploadRequest);

                bulkItemUploadResponse.Message = notification.Message;
                // Only Types.Success maps to "Success"; any other notification type is reported as
                // "Failed" along with the notification's message.
                bulkItemUploadResponse.Status = notification.Type == MobileApp.Model.Types.Success ?
                    "Success" : "Failed";
            }
            catch (Exception ex)
            {
                // The exception text is returned to the caller as the Message, so failures reach
                // the client as well as the error log.
                bulkItemUploadResponse.Message = ex.Message;
                bulkItemUploadResponse.Status = "Failed";
                CashService.Utility.ErrorLogging.LogError(ex);
            }
            return bulkItemUploadResponse;
        }

        /// <summary>
        /// Passes the card verification request straight to TortanorBL.verifyCard. Nothing is
        /// logged on success; on an exception the inner exception and the full exception text are
        /// written, and an empty response is returned.
        /// </summary>
        public SolbeLix.VerifyCardResponse verifyCardApi(SolbeLix.VerifyCardRequest objVerifyCardRequest)
        {
            TortaNorBAL.TortanorBL objTortanorBAL = new TortaNorBAL.TortanorBL();
            SolbeLix.VerifyCardResponse objResponse = new SolbeLix.VerifyCardResponse();
            try
            {
                objResponse = objTortanorBAL.verifyCard(objVerifyCardRequest);
            }
            catch (Exception ex)
            {
                WriteLog("TortaNor verifyCardApi  : " + Convert.ToString(ex.InnerException));
                WriteLog(" TortaNor verifyCardApi : " + ex);
            }
            return objResponse;
        }

        /// <summary>
        /// Processes a refund by amount through BLDetail.RefundByAmount and logs the request and
        /// response as JSON.
        /// </summary>
        public MobileApp.Model.TransactionRefundResponse RefundByAmount(MobileApp.Model.TransactionRefundRequest transactionRefundRequest)
        {
            MobileApp.Model.TransactionRefundResponse transactionRefundResponse = new MobileApp.Model.TransactionRefundResponse();
            MobileApp.Business.BLDetail bLDetail = new MobileApp.Business.BLDetail();

            string functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            WriteLog("RefundByAmount Request: " + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(transactionRefundRequest));
            WriteLog("start function " + functionName);

            MobileApp.Model.TokenRequest tokenRequest = new MobileApp.Model.TokenRequest();
            // These lines need an active operation context carrying an HTTP request property. They
            // run before the try block, so any failure reading them propagates to the caller
            // instead of being logged.
            OperationContext context = OperationContext.Current;
            MessageProperties messageProperties = context.IncomingMessageProperties;
            HttpRequestMessageProperty requestProperty = (HttpRequestMessageProperty)messageProperties[HttpRequestMessageProperty.Name];
            // Reads the Token value from the incoming HTTP request headers.
            String token = requestProperty.Headers["Token"];
            tokenRequest.Token = Convert.ToString(token);
            tokenRequest.UserName =  transactionRefundRequest.LoggedInUserName;

            try
            {
                transactionRefundResponse = bLDetail.RefundByAmount(transactionRefundRequest);

                WriteLog("RefundByAmount Response: " + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(transactionRefundResponse));

                
            }
            catch (Exception eorrorLog)
            {
                WriteLog("RefundByAmount: " + Convert.ToString(eorrorLog.InnerException));
                WriteLog("RefundByAmount Exception Message : " + Convert.ToString(eorrorLog.Message));
            }
            return transactionRefundResponse;
        }
        /// <summary>
        /// Sends a receipt link over the channel named in SendVia ("Whatsapp", "SMS" or "Both").
        /// Success ("success", "00") is reported only when each send used for that channel returns
        /// "Delivered"; otherwise the response stays "unsuccess", "03".
        /// </summary>
        public DraviVex.Models.IxdaraReciptResponse SendIxdaraReceipt(
            DraviVex.Models.IxdaraReciptRequest objIxdaraReciptRequest)
        {
            string functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            WriteLog("Send Ixdara Receipt Request: " + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(objIxdaraReciptRequest));
            WriteLog("start function " + functionName);
            DraviVex.BusinessLayer.BLIxdaraDetail bLSubscription = new DraviVex.BusinessLayer.BLIxdaraDetail();

            DraviVex.Models.IxdaraReciptResponse ixdaraReciptResponse =
                new DraviVex.Models.IxdaraReciptResponse();

            // The link is the rcptIxdaraUrl app setting, a "?", and Base64Encode applied to
            // TransactionID, "/" and AppName. For TransactionID 123 and AppName "POS", the encoded
            // input is "123/POS". This runs before the try block, so a null request throws to the
            // caller.
            string strReceiptURL = Convert.ToString(System.Configuration.ConfigurationManager.AppSettings["rcptIxdaraUrl"]) + "?" + bLSubscription.Base64Encode(objIxdaraReciptRequest.TransactionID.ToString() + "/" + objIxdaraReciptRequest.AppName);

            try
            {
                TwilioMessageServices.BusinessLayer.SendMessageDetail trans = new TwilioMessageServices.BusinessLayer.SendMessageDetail();
                TwilioMessageServices.Model.WhatsappRequest objWhatsappRequest = new TwilioMessageServices.Model.WhatsappRequest();
                string merchantName = bLSubscription.getMarchantName(objIxdaraReciptRequest.MerchantID, objIxdaraReciptRequest.TerminalID);
                // The template always receives two parts, the link and the merchant name, and a
                // null name is replaced by an empty string.
                string[] arrDynamicParts = new string[] { strReceiptURL, merchantName ?? "" };
                // The failure values are set before the switch, so every path that does not reach
                // "Delivered" reports failure without further code. An exception thrown after this
                // point also leaves these values in place.
                ixdaraReciptResponse.StateMessage = "unsuccess";
                ixdaraReciptResponse.StatusCode = "03";

                var whatsappStatus = string.Empty;
                var sendMessageStatus = string.Empty;
                var twitStatus = string.Empty;
                // A C# string switch is case-sensitive and exact, so "sms" or "WhatsApp" fall to
                // the default failure branch.
                switch (objIxdaraReciptRequest.SendVia)
                {
                    case "Whatsapp":
                        objWhatsappRequest.ApplicationName = "IxdaRaReceipt";
                        objWhatsappRequest.ContactNumber = objIxdaraReciptRequest.MobileNumber;
                        objWhatsappRequest.DynamicParts = arrDynamicParts;
                        whatsappStatus = trans.SendWhatsapp(objWhatsappRequest);

                        if (whatsappStatus == "Delivered")
                        {
                            ixdaraReciptResponse.StateMessage = "success";
                            ixdaraReciptResponse.StatusCode = "00";
                        }
                        break;
                    case "SMS":
                        // The SMS text is built from the same "IxdaRaReceipt" template and parts
                        // as the Whatsapp message, then sent to the same mobile number.
                        sendMessageStatus = bLSubscription.GetWhatsAppTemplateDetails("IxdaRaReceipt", arrDynamicParts);
                        twitStatus = trans.SendTwilioMessage(objIxdaraReciptRequest.MobileNumber, sendMessageStatus);
                        if (twitStatus == "Delivered")
                        {
                            ixdaraReciptResponse.StateMessage = "success";
                            ixdaraReciptResponse.StatusCode = "00";
                        }
                        break;
                    case "Both":
                        objWhatsappRequest.ApplicationName = "IxdaRaReceipt";
                        objWhatsappRequest.ContactNumber = objIxdaraReciptRequest.MobileNumber;
                        objWhatsappRequest.DynamicParts = arrDynamicParts;
                        // Both messages are always attempted, even when the first does not return
                        // "Delivered".
                        whatsappStatus = trans.SendWhatsapp(objWhatsappRequest);

                        sendMessageStatus = bLSubscription.GetWhatsAppTemplateDetails("IxdaRaReceipt", arrDynamicParts);
                        twitStatus = trans.SendTwilioMessage(objIxdaraReciptRequest.MobileNumber, sendMessageStatus);

                        // Success requires both sends to be delivered. If only one of them returns
                        // "Delivered", the response still reports failure although a message went
                        // out.
                        var sucessWatsUp = whatsappStatus == "Delivered" && twitStatus == "Delivered" ? true : false;
                        if (sucessWatsUp)
                        {
                            ixdaraReciptResponse.StateMessage = "success";
                            ixdaraReciptResponse.StatusCode = "00";
                        }

                        break;
                    default:
                        ixdaraReciptResponse.StateMessage = "unsuccess";
                        ixdaraReciptResponse.StatusCode = "03";
                        break;
                }

                WriteLog("Send Ixdara Receipt Response: " + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(ixdaraReciptResponse));

            }
            catch (Exception eorrorLog)
            {
                WriteLog("Send Ixdara Receipt Transaction : " + Convert.ToString(eorrorLog.InnerException));
                WriteLog("Send Ixdara Receipt Transaction Exception Message : " + Convert.ToString(eorrorLog.Message));
            }
            return ixdaraReciptResponse;
        }



        /// <summary>
        /// Fetches a receipt by transaction ID and language through BLIxdaraDetail. On an exception
        /// it fills in Message with the error text, StatusCode with the shared failed code and
        /// Status with the resource failure text, so callers can tell an error from an empty
        /// result.
        /// </summary>
        public DraviVex.Models.ReceiptIxdaraResponse GetReceiptIxdaraByTransactionID(string TransactionID, string Language)
        {
            string functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + functionName);
            WriteLog("Get Invoice Detail Request: " + TransactionID);

            DraviVex.Models.ReceiptIxdaraResponse ObjResponse = new DraviVex.Models.ReceiptIxdaraResponse();
            try
            {
                DraviVex.BusinessLayer.BLIxdaraDetail bLSubscription = new DraviVex.BusinessLayer.BLIxdaraDetail();
                ObjResponse = bLSubscription.GetReceiptIxdaraByTransactionID(TransactionID, Language);
                WriteLog("Get Invoice Detail Response: " + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(ObjResponse));
            }
            catch (Exception eorrorLog)
            {
                WriteLog("Get Invoice Detail : " + Convert.ToString(eorrorLog.InnerException));
                WriteLog("Get Invoice Detail Exception Message : " + Convert.ToString(eorrorLog.Message));
                ObjResponse.Message = eorrorLog.Message;
                ObjResponse.StatusCode = MobileApp.Utility.MobileAppStaticValue.statusCodeFailed;
                ObjResponse.Status = Resource.StatusFailed;
            }
            return ObjResponse;
        }



        /// <summary>
        /// Looks up entity and location IDs for a boarding reference through ACHProfitStar's
        /// BLDetails, passing every argument through, including IsProduction. It reports errors by
        /// setting Message, the failed StatusCode and Status on the returned object.
        /// </summary>
        public ACHProfitStar.ModelAch.EidAndLidResponse GetEidAndLid
            (string BoardingRefId, string BankName, string CustomerName, string DBAName, bool IsProduction)
        {
            string functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + functionName);
            WriteLog("Get Entityid And Locationid: " + BoardingRefId);
            ACHProfitStar.ModelAch.EidAndLidResponse ObjResponse = new ACHProfitStar.ModelAch.EidAndLidResponse();
            ACHProfitStar.BAL.BLDetails bLACH = new ACHProfitStar.BAL.BLDetails();
            try
            {
                ObjResponse = bLACH.GetEidAndLidDetails(BoardingRefId, BankName, CustomerName, DBAName, IsProduction);
                WriteLog("Get Entityid And Locationid: " + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(ObjResponse));
            }
            catch (Exception eorrorLog)
            {
                WriteLog("Get Entityid And Locationid Details : " + Convert.ToString(eorrorLog.InnerException));
                WriteLog("Get Entityid And Locationid Exception Message : " + Convert.ToString(eorrorLog.Message));
                ObjResponse.Message = eorrorLog.Message;
                ObjResponse.StatusCode = MobileApp.Utility.MobileAppStaticValue.statusCodeFailed;
                ObjResponse.Status = Resource.StatusFailed;
            }
            return ObjResponse;
        }
        /// <summary>
        /// Delegates card-on-file and recurring-schedule processing to CofAndRecurringProcess. Any
        /// exception is discarded without logging, and the caller receives the default-constructed
        /// response.
        /// </summary>
        public COFandRecurringShedule.Models.COFResponse CardOnFileWithRecurring(COFandRecurringShedule.Models.COFandRecurringRequest objRequest)
        {
            COFandRecurringShedule.Models.COFResponse objResponse = new COFandRecurringShedule.Models.COFResponse();
            COFandRecurringShedule.BussnessLayer.CofAndRecurringProcess cofAndRecurringProcess = new COFandRecurringShedule.BussnessLayer.CofAndRecurringProcess();
            try
            {
                objResponse = cofAndRecurringProcess.ProcessCardOnFileAndRecurringShedule(objRequest);
            }
            catch
            { }
            return objResponse;
        }
        /// <summary>
        /// Creates a batch through BatchManagment.CreateBatchOnRisk. Unlike most operations here,
        /// the response starts as null, so a caught exception makes the method return null.
        /// </summary>
        public BatchResponseNew CreateBatchOnRisk(BatchRequest Request)
        {
            BatchResponseNew Response = null;
            try
            {
                string functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                WriteLog("start function " + functionName);
                WriteLog("CreateBatchOnRisk Request : " + new JavaScriptSerializer().Serialize(Request));
                BatchCloseOut.Business.BatchManagment objBatchManagment = new BatchCloseOut.Business.BatchManagment();
                Response = objBatchManagment.CreateBatchOnRisk(Request);
            }
            catch (Exception ex)
            {

                WriteLog(DateTime.Now.ToString());
                WriteLog("CreateBatchOnRisk Inner Exception : " + Convert.ToString(ex.InnerException));
                WriteLog("CreateBatchOnRisk Exception Message : " + Convert.ToString(ex.Message));
            }

            // String concatenation calls the response's ToString, so this logs the type's text
            // form rather than JSON, and a null response adds nothing after "Response : ".
            WriteLog(@"Response : " + Response);
            WriteLog(@"End function " + System.Reflection.MethodBase.GetCurrentMethod().Name);
            return Response;
        }
        /// <summary>
        /// Onboards a marketing merchant through BLUserDetails and logs the request and response as
        /// JSON. Errors leave the empty response it created first.
        /// </summary>
        public MerchantDetailResponse MarketingMerchantOnboarding(MerchantDetailRequest request)
        {
            MerchantDetailResponse marketingMerchantDetailResponse = new MerchantDetailResponse();
            MobileApp.Business.BLUserDetails blUserDetails = new MobileApp.Business.BLUserDetails();

            string functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            WriteLog("MarketingMerchantOnboarding Request: " + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(request));
            WriteLog("start function " + functionName);

            try
            {
                marketingMerchantDetailResponse = blUserDetails.MarketingMerchantOnboarding(request);

                WriteLog("MarketingMerchantOnboarding Response: " + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(marketingMerchantDetailResponse));


            }
            catch (Exception eorrorLog)
            {
                WriteLog("MarketingMerchantOnboarding: " + Convert.ToString(eorrorLog.InnerException));
                WriteLog("MarketingMerchantOnboarding Exception Message : " + Convert.ToString(eorrorLog.Message));
            }
            return marketingMerchantDetailResponse;
        }
        /// <summary>
        /// Asks BLDetail whether a DBA name already exists. On an exception the result stays false,
        /// so a failed check returns the same value as a name that was not found.
        /// </summary>
        public bool CheckDBANameExists(string dbaName)
        {
            bool isExistDBA = false;
            MobileApp.Business.BLDetail blDetail = new MobileApp.Business.BLDetail();

            string functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            WriteLog("CheckDBANameExists Request: " + dbaName);
            WriteLog("start function " + functionName);

            try
            {
                isExistDBA = blDetail.CheckDBANameExists(dbaName);

                WriteLog("CheckDBANameExists Response: " + isExistDBA.ToString());


            }
            catch (Exception eorrorLog)
            {
                WriteLog("CheckDBANameExists: " + Convert.ToString(eorrorLog.InnerException));
                WriteLog("CheckDBANameExists Exception Message : " + Convert.ToString(eorrorLog.Message));
            }
            return isExistDBA;
        }

        /// <summary>
        /// Returns the bank details from BLDetail. It takes no input, logs only on error, and
        /// returns an empty response in that case.
        /// </summary>
        public MobileApp.Model.GetBankDetailsResponse GetBankDetails()
        {
            MobileApp.Model.GetBankDetailsResponse response = new MobileApp.Model.GetBankDetailsResponse();
            MobileApp.Business.BLDetail blDetail = new MobileApp.Business.BLDetail();
            try
            {
                response = blDetail.GetBankDetails();
            }
            catch (Exception eorrorLog)
            {
                WriteLog("GetBankDetails: " + Convert.ToString(eorrorLog.InnerException));
                WriteLog("GetBankDetails Exception Message : " + Convert.ToString(eorrorLog.Message));
            }
            return response;
        }

        /// <summary>
        /// Adds or updates a cash-tracking register through BLDetail, logging the request and the
        /// response as JSON.
        /// </summary>
        public MobileApp.Model.CashTrackingModel.AddRegisterResponse AddUpdateRegister(MobileApp.Model.CashTrackingModel.AddRegisterRequest registerRequest)
        {
            MobileApp.Model.CashTrackingModel.AddRegisterResponse response = new MobileApp.Model.CashTrackingModel.AddRegisterResponse();
            MobileApp.Business.BLDetail blDetail = new MobileApp.Business.BLDetail();
            string functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + functionName);
            WriteLog("AddUpdateRegister Request: " + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(registerRequest));

            try
            {
                response = blDetail.AddUpdateRegister(registerRequest);
                WriteLog("AddUpdateRegister Response: " + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(response));
            }
            catch (Exception eorrorLog)
            {
                WriteLog("AddUpdateRegister: " + Convert.ToString(eorrorLog.InnerException));
                WriteLog("AddUpdateRegister Exception Message : " + Convert.ToString(eorrorLog.Message));
            }
            return response;
        }

        /// <summary>
        /// Lists registers through BLDetail. It takes the same AddRegisterRequest type that
        /// AddUpdateRegister uses.
        /// </summary>
        public MobileApp.Model.CashTrackingModel.RegisterListResponse GetRegister(MobileApp.Model.CashTrackingModel.AddRegisterRequest registerRequest)
        {
            MobileApp.Model.CashTrackingModel.RegisterListResponse response = new MobileApp.Model.CashTrackingModel.RegisterListResponse();
            MobileApp.Business.BLDetail blDetail = new MobileApp.Business.BLDetail();
            string functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + functionName);
            WriteLog("GetRegister Request: " + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(registerRequest));
            try
            {
                response = blDetail.GetRegister(registerRequest);
                WriteLog("GetRegister Response: " + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(response));
            }
            catch (Exception eorrorLog)
            {
                WriteLog("GetRegister: " + Convert.ToString(eorrorLog.InnerException));
                WriteLog("GetRegister Exception Message : " + Convert.ToString(eorrorLog.Message));
            }
            return response;
        }

        /// <summary>
        /// Returns the cash-tracking user list for a register request. The request is logged, but
        /// the response is not, and a failure returns the empty list object created at the start.
        /// </summary>
        public MobileApp.Model.CashTrackingModel.RegisterResponseList GetCTUserList(MobileApp.Model.CashTrackingModel.RegisterRequest registerRequest)
        {
            MobileApp.Model.CashTrackingModel.RegisterResponseList registerResponse = new MobileApp.Model.CashTrackingModel.RegisterResponseList();
            MobileApp.Business.BLDetail blDetail = new MobileApp.Business.BLDetail();
            string functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + functionName);
            WriteLog("GetCTUserList Request: " + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(registerRequest));
            try
            {
                registerResponse = blDetail.GetCTUserList(registerRequest);
            }
            catch (Exception eorrorLog)
            {
                WriteLog("GetCTUserList: " + Convert.ToString(eorrorLog.InnerException));
                WriteLog("GetCTUserList Exception Message : " + Convert.ToString(eorrorLog.Message));
            }
            return registerResponse;
        }
    }
}
