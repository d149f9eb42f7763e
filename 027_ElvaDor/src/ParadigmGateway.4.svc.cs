/*
 * Exposes service operations that hand each request to a business-layer object for ACH collection
 * reports, invoices, Zendesk tickets and password resets, plus a few encoding, hashing and parsing
 * helpers. Most operations follow the same path: read their own name by reflection, log the
 * serialized request, create a fresh business object, call it, log the result, and return it. When
 * the business call throws, most operations log the inner exception and the message and return the
 * response object created before the call instead of rethrowing. The operations share no state
 * with each other except the WriteLog sink, so they can be called in any order.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Text;
using System.Collections.Generic;
using System.ServiceModel.Activation;
using WCFRetailApi;
using COFandRecurringShedule;
using System.Reflection;
using ZendeskApp;
using System.Collections.Concurrent;
using System.Timers;
using System.Security.Cryptography;
using System.Data;
using System.ServiceModel.Web;



using System.Web.Script.Serialization;
using System.IO;
using System.Web;
using System.Data.SqlClient;

using DigitalGiftCard;
using ElvaDor;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Authentication;

namespace ElvaDor
{
    public partial class ParadigmGateway : IParadigmGateway
    {

        #region ACH


        /// <summary>
        /// Returns the collection detail rows produced by the ProfitStar business layer for the
        /// given request, or an empty list if that call throws.
        /// </summary>
        public List<ACHProfitStar.ModelAch.GetCollectionDetailsResponse> GetCollectionDetails(ACHProfitStar.ModelAch.GetCollectionDetailsReq objGetCollectionDetailsReq)
        {
            // Reflection yields the running method's own name, here "GetCollectionDetails", which
            // is used only in the start-of-function log line.
            var nameSpace = MethodBase.GetCurrentMethod().Name;

            // The request is serialized outside the try block, so anything thrown while
            // serializing it reaches the caller rather than the catch below.
            WriteLog("Get Collection Details: " + new JavaScriptSerializer().Serialize(objGetCollectionDetailsReq));
            WriteLog("start function " + nameSpace);

            // Starting with an empty list means a failed business call still returns an empty list
            // rather than null.
            var response = new List<ACHProfitStar.ModelAch.GetCollectionDetailsResponse>();

            try
            {
                // A new business object is created on every call, so no instance is shared between
                // concurrent requests.
                ACHProfitStar.BAL.BLDetails objBLDetails = new ACHProfitStar.BAL.BLDetails();

                response = objBLDetails.GetCollectionDetails(objGetCollectionDetailsReq);

                WriteLog("Get Collection Details Response: " + new JavaScriptSerializer().Serialize(response));

            }
            catch (Exception ex)
            {
                // Convert.ToString turns a null InnerException into an empty string, so this line
                // logs only its prefix when the exception has no inner cause.
                WriteLog("Get Collection Details : " + Convert.ToString(ex.InnerException));
                WriteLog("Get Collection Details Exception Message : " + Convert.ToString(ex.Message));
            }

            // This is either the business layer's list, which may itself be null if that layer
            // returns null, or the empty list from above.
            return response;
        }

        /// <summary>
        /// Same flow as GetCollectionDetails, but forwards the request to the report builder method
        /// and returns its rows, or an empty list on failure.
        /// </summary>
        public List<ACHProfitStar.ModelAch.GetCollectionReportBuilderResponse> GetCollectionReportBuilder(ACHProfitStar.ModelAch.GetCollectionReportBuilderReq objGetCollectionReportBuilderReq)
        {
            var nameSpace = MethodBase.GetCurrentMethod().Name;

            WriteLog("Get Collection Report Builder: " + new JavaScriptSerializer().Serialize(objGetCollectionReportBuilderReq));
            WriteLog("start function " + nameSpace);

            // Returned unchanged if the business call throws.
            var response = new List<ACHProfitStar.ModelAch.GetCollectionReportBuilderResponse>();

            try
            {
                ACHProfitStar.BAL.BLDetails objBLDetails = new ACHProfitStar.BAL.BLDetails();

                response = objBLDetails.GetCollectionReportBuilder(objGetCollectionReportBuilderReq);

                WriteLog("Get Collection Report Builder Response: " + new JavaScriptSerializer().Serialize(response));
            }
            catch (Exception ex)
            {
                WriteLog("Get Collection Report Builder : " + Convert.ToString(ex.InnerException));
                WriteLog("Get CollectionReport Builder Exception Message : " + Convert.ToString(ex.Message));
            }

            return response;
        }

        #endregion

        #region IXDARA
        /// <summary>
        /// This function generate invoice
        /// </summary>
        /// <param name="VeriphoneinvoiceDetailsRequest"></param>
        /// <returns></returns>
        public DraviVex.Models.IxdaRaCashReceiptResponse GenerateIxdaRaInvoice(DraviVex.Models.IxdaRaInvoiceDetailsRequest VeriphoneinvoiceDetailsRequest)
        {
            // Builds a second request object with the incoming fields for logging, then saves the
            // invoice through the business layer and returns its cash receipt response.
            WriteLog(" Generate Invoice Request Begin");
            // This default response is what the caller receives if the save throws.
            DraviVex.Models.IxdaRaCashReceiptResponse ixdaRaCashReceipt = new DraviVex.Models.IxdaRaCashReceiptResponse();
            DraviVex.BusinessLayer.BLIxdaraDetail objBLIxdaraDetail = new DraviVex.BusinessLayer.BLIxdaraDetail();

            #region MassagePops
            // The copy is used only in the log line below; the business call receives the original
            // request. Because this runs outside the try, a null request throws
            // NullReferenceException to the caller.
            DraviVex.Models.IxdaRaInvoiceDetailsRequest objRequest = new DraviVex.Models.IxdaRaInvoiceDetailsRequest()
            {
                Items = VeriphoneinvoiceDetailsRequest.Items,
                AmountChanges = VeriphoneinvoiceDetailsRequest.AmountChanges,
                CompanyName = VeriphoneinvoiceDetailsRequest.CompanyName,
                CustomerInfo = VeriphoneinvoiceDetailsRequest.CustomerInfo,
                DueDate = VeriphoneinvoiceDetailsRequest.DueDate,
                AmountTender = VeriphoneinvoiceDetailsRequest.AmountTender,
                SubTotalAmount = VeriphoneinvoiceDetailsRequest.SubTotalAmount,
                SendVia = VeriphoneinvoiceDetailsRequest.SendVia,
                CountryCode = VeriphoneinvoiceDetailsRequest.CountryCode,
                InvoiceNumber = VeriphoneinvoiceDetailsRequest.InvoiceNumber,
                IsRecurringPayment = VeriphoneinvoiceDetailsRequest.IsRecurringPayment,
                IsRefundedTip = VeriphoneinvoiceDetailsRequest.IsRefundedTip,
                IsSubUser = VeriphoneinvoiceDetailsRequest.IsSubUser,
                LoggedInUserName = VeriphoneinvoiceDetailsRequest.LoggedInUserName,
                Language = VeriphoneinvoiceDetailsRequest.Language,
                Latitude = VeriphoneinvoiceDetailsRequest.Latitude,
                Longitude = VeriphoneinvoiceDetailsRequest.Longitude,
                Parent_InvoiceNumber = VeriphoneinvoiceDetailsRequest.Parent_InvoiceNumber,
                PaymentMethod = VeriphoneinvoiceDetailsRequest.PaymentMethod,
                PaymentMode = VeriphoneinvoiceDetailsRequest.PaymentMode,
                PaymentStatus = VeriphoneinvoiceDetailsRequest.PaymentStatus,
                MerchantId = VeriphoneinvoiceDetailsRequest.MerchantId,
                Reason = VeriphoneinvoiceDetailsRequest.Reason,
                ReceiptNumber = VeriphoneinvoiceDetailsRequest.ReceiptNumber,
                TerminalId = VeriphoneinvoiceDetailsRequest.TerminalId,
                TotalAmount = VeriphoneinvoiceDetailsRequest.TotalAmount,
                RefundedItemId = VeriphoneinvoiceDetailsRequest.RefundedItemId,
                TaxAmount = VeriphoneinvoiceDetailsRequest.TaxAmount,
                TaxPercentage = VeriphoneinvoiceDetailsRequest.TaxPercentage,
                TipAmount = VeriphoneinvoiceDetailsRequest.TipAmount,
                TenderType = VeriphoneinvoiceDetailsRequest.TenderType,
                AllowedPaymentMethod = VeriphoneinvoiceDetailsRequest.AllowedPaymentMethod,
                Discount = VeriphoneinvoiceDetailsRequest.Discount,
                DiscountAmount = VeriphoneinvoiceDetailsRequest.DiscountAmount,
                IsEmvTalriVik = VeriphoneinvoiceDetailsRequest.IsEmvTalriVik,
                IsAllied = VeriphoneinvoiceDetailsRequest.IsAllied,
                IsSale = VeriphoneinvoiceDetailsRequest.IsSale,
                DiscountPricedollarOrPercent = VeriphoneinvoiceDetailsRequest.DiscountPricedollarOrPercent,
                Type = VeriphoneinvoiceDetailsRequest.Type
            };
            #endregion

            // Reflection gives "GenerateIxdaRaInvoice", used only for the start log line.
            var nameSpace = MethodBase.GetCurrentMethod().Name;

            WriteLog("start function " + nameSpace);

            WriteLog(" Generate Invoice Request : " + new JavaScriptSerializer().Serialize(objRequest));

            try
            {
                // The original request object, not objRequest, is passed here.
                ixdaRaCashReceipt = objBLIxdaraDetail.IxdaRaSaveInvoiceDetails(VeriphoneinvoiceDetailsRequest);

                WriteLog("Generate Invoice Response : " + new JavaScriptSerializer().Serialize(ixdaRaCashReceipt));

            }
            catch (Exception ex)
            {
                // On failure the default receipt from above is returned; no status or message is
                // set on it.
                WriteLog("Generate Invoice : " + Convert.ToString(ex.InnerException));
                WriteLog("Generate Invoice Exception Message : " + Convert.ToString(ex.Message));

            }

            return ixdaRaCashReceipt;

        }

        /// <summary>
        /// This function for generate void request
        /// </summary>
        /// <param name="objIxdaRaVoid"></param>
        /// <returns></returns>
        public DraviVex.Models.IxdaRaCashReceiptResponse IxdaRaVoidRefundInvoice(DraviVex.Models.IxdaRaVoid objIxdaRaVoid)
        {
            // Forwards a void or refund request to the business layer and returns its receipt
            // response, or an empty response if that call throws.
            DraviVex.Models.IxdaRaCashReceiptResponse ixdaRaCashReceipt = new DraviVex.Models.IxdaRaCashReceiptResponse();
            DraviVex.BusinessLayer.BLIxdaraDetail objBLIxdaraDetail = new DraviVex.BusinessLayer.BLIxdaraDetail();

            var nameSpace = MethodBase.GetCurrentMethod().Name;

            WriteLog("start function " + nameSpace);

            WriteLog(" Void Tranasaction Request : " + new JavaScriptSerializer().Serialize(objIxdaRaVoid));

            try
            {
                // The business layer decides between void and refund; this method only forwards
                // and logs.
                ixdaRaCashReceipt = objBLIxdaraDetail.IxdaRaVoidRefundInvoice(objIxdaRaVoid);
                WriteLog("Void Tranasaction Response : " + new JavaScriptSerializer().Serialize(ixdaRaCashReceipt));

            }
            catch (Exception ex)
            {
                WriteLog("Generate Invoice : " + Convert.ToString(ex.InnerException));
                WriteLog("Generate Invoice Exception Message : " + Convert.ToString(ex.Message));
            }

            // On failure this is the empty response created at the start of the method.
            return ixdaRaCashReceipt;
        }
        /// <summary>
        /// This function for reprint the invoice and print the cash receipt
        /// </summary>
        /// <param name="objIxdaRaReprint"></param>
        /// <returns></returns>
        public DraviVex.Models.IxdaraInvoiceReprintResponse IxdaRaReprint(DraviVex.Models.IxdaRaReprint objIxdaRaReprint)
        {
            // Forwards a reprint request to the business layer and returns the reprint response,
            // or an empty one if that call throws.
            DraviVex.Models.IxdaraInvoiceReprintResponse ixdaraInvoiceReprintResponse = new DraviVex.Models.IxdaraInvoiceReprintResponse();
            DraviVex.BusinessLayer.BLIxdaraDetail ixdaRaInvoiceReprint = new DraviVex.BusinessLayer.BLIxdaraDetail();

            var nameSpace = MethodBase.GetCurrentMethod().Name;

            WriteLog("start function " + nameSpace);

            WriteLog(" Void Tranasaction Request : " + new JavaScriptSerializer().Serialize(objIxdaRaReprint));

            try
            {
                // The request object is passed through unchanged.
                ixdaraInvoiceReprintResponse = ixdaRaInvoiceReprint.IxdaRaReprintInvoice(objIxdaRaReprint);
                WriteLog("Void Tranasaction Response : " + new JavaScriptSerializer().Serialize(ixdaraInvoiceReprintResponse));

            }
            catch (Exception ex)
            {
                WriteLog("Generate Invoice : " + Convert.ToString(ex.InnerException));
                WriteLog("Generate Invoice Exception Message : " + Convert.ToString(ex.Message));
            }

            return ixdaraInvoiceReprintResponse;
        }

        /// <summary>
        /// This function for get report of invoice
        /// </summary>
        /// <param name="objIxdaRaInvoiceReport"></param>
        /// <returns></returns>
        public DraviVex.Models.IxdaraInvoiceReprintResponse IxdaRaInvoiceReport(DraviVex.Models.InvoiceReportModels objIxdaRaInvoiceReport)
        {
            // Fetches an invoice report from the business layer; the result uses the same response
            // type as the reprint operation.
            DraviVex.Models.IxdaraInvoiceReprintResponse ixdaraInvoiceReprintResponse = new DraviVex.Models.IxdaraInvoiceReprintResponse();
            DraviVex.BusinessLayer.BLIxdaraDetail ixdaRaInvoiceReprint = new DraviVex.BusinessLayer.BLIxdaraDetail();

            var nameSpace = MethodBase.GetCurrentMethod().Name;

            WriteLog("start function " + nameSpace);

            WriteLog(" Void Tranasaction Request : " + new JavaScriptSerializer().Serialize(objIxdaRaInvoiceReport));

            try
            {
                // If this throws, the empty response from the start of the method is returned.
                ixdaraInvoiceReprintResponse = ixdaRaInvoiceReprint.IxdaRaInvoiceReport(objIxdaRaInvoiceReport);

                WriteLog("Void Tranasaction Response : " + new JavaScriptSerializer().Serialize(ixdaraInvoiceReprintResponse));

            }
            catch (Exception ex)
            {
                WriteLog("Generate Invoice : " + Convert.ToString(ex.InnerException));
                WriteLog("Generate Invoice Exception Message : " + Convert.ToString(ex.Message));
            }

            return ixdaraInvoiceReprintResponse;
        }
        /// <summary>
        /// This function is responsible for get detail during scannign 
        /// </summary>
        /// <param name="invoiceNumber"></param>
        /// <returns></returns>
        public DraviVex.Models.IxdaRaInvoiceResponse IxdaraGetInvoiceDetail(string invoiceNumber, string Type)
        {
            // Looks up one invoice by number and type through the business layer and returns an
            // empty response if the lookup throws.
            var nameSpace = MethodBase.GetCurrentMethod().Name;

            WriteLog("start function " + nameSpace);

            // Only the invoice number is written to the log; the Type argument is not.
            WriteLog("Get Invoice Detail Request: " + invoiceNumber);

            DraviVex.BusinessLayer.BLIxdaraDetail objBLIxdaraDetail = new DraviVex.BusinessLayer.BLIxdaraDetail();

            DraviVex.Models.IxdaRaInvoiceResponse objIxdaRaInvoiceResponse = new DraviVex.Models.IxdaRaInvoiceResponse();

            try
            {
                // Both arguments are passed through without checks, so null or empty values reach
                // the business layer as they are.
                objIxdaRaInvoiceResponse = objBLIxdaraDetail.IxdaraGetInvoiceDetail(invoiceNumber, Type);

                WriteLog("Get Invoice Detail Response: " + new JavaScriptSerializer().Serialize(objIxdaRaInvoiceResponse));

            }
            catch (Exception ex)
            {
                WriteLog("Get Invoice Detail : " + Convert.ToString(ex.InnerException));
                WriteLog("Get Invoice Detail Exception Message : " + Convert.ToString(ex.Message));
            }

            return objIxdaRaInvoiceResponse;
        }


        /// <summary>
        /// Records a payment against an invoice and returns the business layer's message string, or
        /// string.Empty if that call throws.
        /// </summary>
        public string IxdaraUpdateInvoicePayment(DraviVex.Models.InvoicePaymentReq invoicePaymentRequest)
        {

            var nameSpace = MethodBase.GetCurrentMethod().Name;

            WriteLog("start function " + nameSpace);

            // Only status, tender type and invoice number are logged; card number and amounts are
            // kept out of the log. This dereference is outside the try, so a null request throws
            // to the caller.
            WriteLog(" Update Invoice Payment Request : {PaymentStatus:" + invoicePaymentRequest.PaymentStatus +
                ",TenderType:" + invoicePaymentRequest.TenderType +
                ",InvoiceNumber:" + invoicePaymentRequest.InvoiceNumber);

            var response = string.Empty;

            try
            {
                DraviVex.BusinessLayer.BLIxdaraDetail blIxdaraDetail = new DraviVex.BusinessLayer.BLIxdaraDetail();

                // Fields are passed positionally, with the literal "Retail" in the sixth place
                // whatever the request contains, so a change to the business method's parameter
                // order must be mirrored here.
                response = blIxdaraDetail.ixdaraUpdateInvoicePayment(invoicePaymentRequest.InvoiceNumber, invoicePaymentRequest.PaymentStatus, invoicePaymentRequest.PaymentMethod, invoicePaymentRequest.TenderType, invoicePaymentRequest.CardNumber, "Retail", invoicePaymentRequest.TaxAmount, invoicePaymentRequest.PaidAmount, invoicePaymentRequest.TalriVikAuthCapture);
                
                WriteLog(" Update Invoice Payment Response : {message:" + response + "}");


            }
            catch (Exception ex)
            {
                WriteLog("Update Invoice Payment : " + Convert.ToString(ex.InnerException));
                WriteLog("Update Invoice Payment Exception Message : " + Convert.ToString(ex.Message));
            }

            return response;
        }

        /// <summary>
        /// Returns the image stream that the business layer finds for a merchant and terminal pair,
        /// or null if none comes back or the call throws.
        /// </summary>
        public Stream GetImage(DraviVex.Models.GetImageRequest getImageRequest)
        {
            var nameSpace = MethodBase.GetCurrentMethod().Name;

            WriteLog("start function " + nameSpace);
            // The request is dereferenced outside the try, so a null request throws
            // NullReferenceException to the caller.
            WriteLog(" Start function with MID : " + getImageRequest.MerchantId + " and TID:" + getImageRequest.TerminalId);

            // Stays null when the business call throws.
            System.IO.Stream stream = null;
            try
            {
                DraviVex.BusinessLayer.BLIxdaraDetail blIxdaraDetail = new DraviVex.BusinessLayer.BLIxdaraDetail();

                stream = blIxdaraDetail.GetImage(getImageRequest.MerchantId, getImageRequest.TerminalId);

                // Stream does not override ToString, so this logs the stream's type name rather
                // than its contents; a null stream logs an empty pair of braces.
                WriteLog(" GetImage Response : { " + stream?.ToString() + "}");


            }
            catch (Exception ex)
            {
                WriteLog("GetImage : " + Convert.ToString(ex.InnerException));
                WriteLog("GetImage Exception Message : " + Convert.ToString(ex.Message));
            }

            return stream;
        }

        /// <summary>
        /// Decodes base64 text into a UTF-8 string and returns the fixed text "Error in
        /// base64Decode" instead of throwing on any failure.
        /// </summary>
        public string Base64Decode(string data)
        {
            try
            {
                System.Text.UTF8Encoding encoder = new System.Text.UTF8Encoding();
                System.Text.Decoder utf8Decode = encoder.GetDecoder();

                // Throws FormatException for invalid base64 and ArgumentNullException for null;
                // both land in the catch below.
                byte[] todecode_byte = Convert.FromBase64String(data);
                // The decoder first counts the characters needed so the buffer is sized exactly;
                // for example "aGk=" decodes to the two bytes of "hi" and gives a count of 2.
                int charCount = utf8Decode.GetCharCount(todecode_byte, 0, todecode_byte.Length);
                char[] decoded_char = new char[charCount];
                // Fills the buffer in a single pass over all decoded bytes.
                utf8Decode.GetChars(todecode_byte, 0, todecode_byte.Length, decoded_char, 0);
                string result = new String(decoded_char);
                return result;
            }
            catch
            {
                // Callers cannot tell this text from a real decoded value, since it is an ordinary
                // string.
                return "Error in base64Decode";
            }
        }

        /// <summary>
        /// Forwards an invoice payment by bank account to the business layer; unlike most
        /// operations here it writes no request or response log, only exceptions.
        /// </summary>
        public DraviVex.Models.IxdaraACHInvoiceResponse IxdaranvoicePaymentByACH(string InvoiceNumber, string AccountNumber, string RoutingNumber, string AccountType, string industryType)
        {
            DraviVex.Models.IxdaraACHInvoiceResponse achInvoiceResponse = new DraviVex.Models.IxdaraACHInvoiceResponse();
            DraviVex.BusinessLayer.BLIxdaraDetail BLObj = new DraviVex.BusinessLayer.BLIxdaraDetail();
            try
            {
                // Account and routing numbers are passed through as given without validation here.
                achInvoiceResponse = BLObj.InvoicePaymentByACH(InvoiceNumber, AccountNumber, RoutingNumber, AccountType, industryType);
            }
            catch (Exception ex)
            {
                WriteLog("Invoice Payment By ACH : " + Convert.ToString(ex.InnerException));
                WriteLog("InvoicePayment By ACH Exception Message : " + Convert.ToString(ex.Message));
            }

            // On failure this is the empty response created at the start of the method.
            return achInvoiceResponse;
        }

        /// <summary>
        /// This function is responsible for get detail during verify invoice details 
        /// </summary>
        /// <param name="invoiceNumber"></param>
        /// <returns></returns>
        public DraviVex.Models.IxdaraReciptInfo IxdaraGetReceiptInformation(string invoiceNumber)
        {
            // Fetches receipt information for an invoice number and returns an empty receipt model
            // if the lookup throws.
            DraviVex.BusinessLayer.BLIxdaraDetail objBLIxdaraDetail = new DraviVex.BusinessLayer.BLIxdaraDetail();
            DraviVex.Models.IxdaraReciptInfo objIxdaRaInvoiceResponse = new DraviVex.Models.IxdaraReciptInfo();
            try
            {
                // The invoice number is passed through unchanged; unlike IxdaraGetInvoiceDetail,
                // no request log or start line is written.
                objIxdaRaInvoiceResponse = objBLIxdaraDetail.IxdaraGetReceiptInformation(invoiceNumber);

                WriteLog("Get Invoice Detail Response: " + new JavaScriptSerializer().Serialize(objIxdaRaInvoiceResponse));

            }
            catch (Exception ex)
            {
                WriteLog("Get Invoice Detail : " + Convert.ToString(ex.InnerException));
                WriteLog("Get Invoice Detail Exception Message : " + Convert.ToString(ex.Message));
            }

            return objIxdaRaInvoiceResponse;
        }

        /// <summary>
        /// Returns the UTF-8 bytes of the lowercase hex text of an HMAC-SHA256 digest, not the raw
        /// digest bytes.
        /// </summary>
        public byte[] CalculateHMAC(string data, string secret)
        {
            // convert the input string and the key to byte array
            HMAC hmac = new HMACSHA256(System.Text.Encoding.UTF8.GetBytes(secret));

            try
            {
                // The 32-byte digest is computed over the UTF-8 bytes of data.
                var result = hmac.ComputeHash(System.Text.Encoding.UTF8.GetBytes(data));

                // BitConverter writes bytes as dash-separated uppercase pairs, so bytes 0xAB and
                // 0x01 become "AB-01", then "ab01"; the full digest gives 64 characters.
                var response = BitConverter.ToString(result).Replace("-", "").ToLower();

                // Encoding the hex text again yields 64 bytes, one per hex character.
                return System.Text.Encoding.UTF8.GetBytes(response);
            }
            finally
            {
                // The finally block disposes the HMAC whether hashing succeeds or throws; a null
                // secret throws before the try, in the constructor line.
                hmac.Dispose();
            }
        }

        /// <summary>
        /// Cuts the request text just before its last '=' sign.
        /// </summary>
        public string RemovePassword(string Request)
        {
            var output = string.Empty;

            // For "a=1&pwd=x" this returns "a=1&pwd". A string with no '=' gives LastIndexOf of
            // -1, and Substring then throws ArgumentOutOfRangeException; a null request throws
            // NullReferenceException.
            output = Request.Substring(0, Request.LastIndexOf('='));

            return output;
        }

        /// <summary>
        /// Decodes base64 to a UTF-8 string; unlike Base64Decode it has no catch, so invalid or
        /// null input throws to the caller.
        /// </summary>
        public string ConvertFromBase64ToString(string encodedData)
        {


            // FormatException is thrown here when the input is not valid base64.
            var byteCode = Convert.FromBase64String(encodedData);

            return System.Text.Encoding.UTF8.GetString(byteCode);
        }

        #endregion

        #region Zendesk

        /// <summary>
        /// Passes a raw request string to the Zendesk business object and returns whatever object
        /// it produces, or an empty string if it throws.
        /// </summary>
        public object Ticket(string Request)
        {
            var nameSpace = MethodBase.GetCurrentMethod().Name;

            WriteLog("start function " + nameSpace);


            // Typed as object and preset to string.Empty, so a failed call returns an empty string
            // rather than null.
            object Response = string.Empty;

            WriteLog("Request : " + Request);
            try
            {
                ZendeskApp.Business.Zendesk Zendesk = new ZendeskApp.Business.Zendesk();
                Response = Zendesk.ProcessRequest(Request);
            }
            catch (Exception ex)
            {
                // The timestamp is joined straight to the exception text with no separator, and
                // Convert.ToString(ex) includes the stack trace.
                WriteLog("Catch block : " + DateTime.Now + Convert.ToString(ex));
            }
            return Response;
        }

        /// <summary>
        /// Creates a ticket through the Zendesk business object; on failure it returns a response
        /// marked as failed instead of an empty one.
        /// </summary>
        public ZendeskApp.Model.ResponseTicket RiskCreateZendeskTicket(ZendeskApp.Model.RequestTicket Request)
        {

            var nameSpace = MethodBase.GetCurrentMethod().Name;

            WriteLog("start function " + nameSpace);


            ZendeskApp.Model.ResponseTicket Response = new ZendeskApp.Model.ResponseTicket();

            WriteLog("Request : " + Request);

            try
            {
                ZendeskApp.Business.Zendesk Zendesk = new ZendeskApp.Business.Zendesk();
                Response = Zendesk.CreateZendeskTicket(Request);

            }
            catch (Exception ex)
            {
                WriteLog("Catch block : " + DateTime.Now + Convert.ToString(ex));

                // The failure response carries the exception message, the shared failed status and
                // status code "04", so callers can tell failure apart from an empty result.
                Response.Message = ex.Message;
                Response.Status = Resource.StatusFailed;
                Response.StatusCode = "04";
                // This early return gives the same result as falling through, since Response is
                // not touched again.
                return Response;
            }

            return Response;
        }

        /// <summary>
        /// Creates a Zendesk user through the business object and returns an empty response with no
        /// failure markers if that call throws.
        /// </summary>
        public ZendeskApp.Model.CreateZendeskUserResponse ZendeskCreateUser(ZendeskApp.Model.CreateZendeskUserRequest Request)
        {

            var nameSpace = MethodBase.GetCurrentMethod().Name;

            WriteLog("start function " + nameSpace);


            ZendeskApp.Model.CreateZendeskUserResponse Response = new ZendeskApp.Model.CreateZendeskUserResponse();

            WriteLog("Request : " + Request);

            try
            {
                ZendeskApp.Business.Zendesk Zendesk = new ZendeskApp.Business.Zendesk();
                Response = Zendesk.ZendeskCreateUser(Request);

            }
            catch (Exception ex)
            {
                WriteLog("Catch block : " + DateTime.Now + Convert.ToString(ex));
            }

            return Response;
        }

        /// <summary>
        /// This function update ticket based on ticket id
        /// </summary>
        /// <param name="Request"></param>
        /// <returns></returns>
        public ZendeskApp.Model.ResponseTicket RiskUpdateZendeskTicket(ZendeskApp.Model.RequestTicket Request)
        {

            // Updates a ticket through the business object; unlike RiskCreateZendeskTicket, a
            // failure returns the empty response with no status or message set.
            var nameSpace = MethodBase.GetCurrentMethod().Name;

            WriteLog("start function " + nameSpace);


            ZendeskApp.Model.ResponseTicket Response = new ZendeskApp.Model.ResponseTicket();

            WriteLog("Request : " + Request);

            try
            {
                ZendeskApp.Business.Zendesk Zendesk = new ZendeskApp.Business.Zendesk();
                // The request is forwarded as is; which ticket gets updated is decided inside the
                // business layer.
                Response = Zendesk.UpdateZendeskTicket(Request);

            }
            catch (Exception ex)
            {
                WriteLog("Catch block : " + DateTime.Now + Convert.ToString(ex));
            }

            return Response;
        }

        /// <summary>
        /// Reads a ticket through the business object and returns an empty response if that call
        /// throws.
        /// </summary>
        public ZendeskApp.Model.ResponseTicket RiskGetZendeskTicket(ZendeskApp.Model.RequestTicket Request)
        {

            var nameSpace = MethodBase.GetCurrentMethod().Name;

            WriteLog("start function " + nameSpace);


            ZendeskApp.Model.ResponseTicket Response = new ZendeskApp.Model.ResponseTicket();

            WriteLog("Request : " + Request);

            try
            {
                ZendeskApp.Business.Zendesk Zendesk = new ZendeskApp.Business.Zendesk();
                Response = Zendesk.GetZendeskTicket(Request);

            }
            catch (Exception ex)
            {
                WriteLog("Catch block : " + DateTime.Now + Convert.ToString(ex));
            }

            return Response;
        }

        /// <summary>
        /// Returns the seconds elapsed since the Unix epoch as text, including the fractional part.
        /// </summary>
        public string generateTimeEpoch()
        {
            DateTime utc = DateTime.UtcNow;

            // This DateTime has Unspecified kind, but subtraction ignores kind, so the difference
            // from UtcNow is a true UTC offset.
            DateTime unixEpoch = new DateTime(1970, 1, 1);

            // TotalSeconds is a double, so the text can carry a fraction such as "12.5", and
            // ToString uses the current culture's decimal separator.
            string nTime = (utc - unixEpoch).TotalSeconds.ToString();

            return nTime;
        }

        /// <summary>
        /// Returns a random number from 0 to 999999 as text, drawn from a cryptographic generator.
        /// </summary>
        public string generateNonce()
        {
            using (RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider())
            {
                // Four bytes give an unsigned value from 0 to 4294967295.
                byte[] buffer = new byte[4];
                rng.GetBytes(buffer);

                // Taking the value modulo one million keeps the last six digits, so 1234567
                // becomes "234567". There is no zero padding, so a value of 42 becomes "42" and
                // the length varies from 1 to 6 characters.
                string nonce = (BitConverter.ToUInt32(buffer, 0) % 1000000).ToString();

                return nonce;
            }
        }

        /// <summary>
        /// Same flow as Ticket, but hands the raw request to the business object's create path; it
        /// returns an empty string if that call throws.
        /// </summary>
        public object CreateZendeskTicket(string Request)
        {
            var nameSpace = MethodBase.GetCurrentMethod().Name;

            WriteLog("start function " + nameSpace);


            object Response = string.Empty;

            WriteLog("Request : " + Request);
            try
            {
                ZendeskApp.Business.Zendesk Zendesk = new ZendeskApp.Business.Zendesk();
                Response = Zendesk.ProcessCreateRequest(Request);
            }
            catch (Exception ex)
            {
                WriteLog("Catch block : " + DateTime.Now + Convert.ToString(ex));
            }
            return Response;
        }
        #endregion

        #region FORGOT PASSWORD

        /// <summary>
        /// Forwards a token request straight to the business layer, with no logging and no try
        /// block, so any exception reaches the caller.
        /// </summary>
        public MobileApp.Model.GetToken GetToken(MobileApp.Model.GetToken tokenRequest)
        {
            MobileApp.Business.BLDetail objBLDetail = new MobileApp.Business.BLDetail();
            return objBLDetail.GetToken(tokenRequest);
        }

        /// <summary>
        /// This function for save password request changes
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public MobileApp.Model.ResponseForPasswordChange SavePasswordRequestChanges(MobileApp.Model.RequestForPasswordChange request)
        {
            // Saves a password change request and returns the business layer's response; on
            // failure it returns a response marked as failed.
            var nameSpace = MethodBase.GetCurrentMethod().Name;

            WriteLog("start function " + nameSpace);

            var response = new MobileApp.Model.ResponseForPasswordChange();

            MobileApp.Business.BLDetail objBLDetail = new MobileApp.Business.BLDetail();

            try
            {
                // The request is passed through unchanged.
                response = objBLDetail.SavePasswordRequestChanges(request);

                WriteLog("SavePasswordRequestChanges Response: " + new JavaScriptSerializer().Serialize(response));

            }
            catch (Exception ex)
            {
                WriteLog("SavePasswordRequestChanges : " + Convert.ToString(ex.InnerException));
                WriteLog("SavePasswordRequestChanges Exception Message : " + Convert.ToString(ex.Message));
                // A failure fills in the exception message, the shared failed status and status
                // code "04" on the response created before the call.
                response.Message = ex.Message;
                response.Status = Resource.StatusFailed;
                response.StatusCode = "04";
                return response;
            }

            return response;

        }

        /// <summary>
        /// This function for reset password
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public MobileApp.Model.ResetPasswordResponseChanges ResetPasswordChanges(MobileApp.Model.ResetPasswordRequestChanges request)
        {
            // Resets a password through the business layer and returns a response marked as
            // failed, with code "04", if that call throws.
            var response = new MobileApp.Model.ResetPasswordResponseChanges();
            var nameSpace = MethodBase.GetCurrentMethod().Name;

            WriteLog("start function " + nameSpace);

            MobileApp.Business.BLDetail objBLDetail = new MobileApp.Business.BLDetail();

            try
            {
                response = objBLDetail.ResetPasswordChanges(request);

                WriteLog("ResetPasswordChanges Response: " + new JavaScriptSerializer().Serialize(response));

            }
            catch (Exception ex)
            {
                WriteLog("ResetPasswordChanges : " + Convert.ToString(ex.InnerException));
                WriteLog("ResetPasswordChanges Exception Message : " + Convert.ToString(ex.Message));
                // These fields are set on the response created at the start, since the assignment
                // inside the try never completed.
                response.Message = ex.Message;
                response.Status = Resource.StatusFailed;
                response.StatusCode = "04";
                return response;
            }

            return response;

        }

        /// <summary>
        /// This function for update password change  for tap
        /// </summary>
        /// <param name="requestdata"></param>
        /// <returns></returns>
        public MobileApp.Model.UpdatePasswordChangeforTap UpdatePasswordChangeTap(MobileApp.Model.UpdatePasswordRequestChangeforTap requestdata)
        {
            // Updates a password through the business layer's Tap path and returns a response
            // marked as failed, with code "04", if that call throws.
            var response = new MobileApp.Model.UpdatePasswordChangeforTap();
            var nameSpace = MethodBase.GetCurrentMethod().Name;

            WriteLog("start function " + nameSpace);

            MobileApp.Business.BLDetail objBLDetail = new MobileApp.Business.BLDetail();

            try
            {
                response = objBLDetail.UpdatePasswordChangeTap(requestdata);

                WriteLog("UpdatePasswordChangeTap Response: " + new JavaScriptSerializer().Serialize(response));

            }
            catch (Exception ex)
            {
                WriteLog("UpdatePasswordChangeTap : " + Convert.ToString(ex.InnerException));
                WriteLog("UpdatePasswordChangeTap Exception Message : " + Convert.ToString(ex.Message));
                // The same failure marking is used as in the other password operations.
                response.Message = ex.Message;
                response.Status = Resource.StatusFailed;
                response.StatusCode = "04";
                return response;
            }

            return response;

        }
        /// <summary>
        /// This function for get password change request by request id
        /// </summary>
        /// <param name="RequestId"></param>
        /// <returns></returns>
        public MobileApp.Model.ForgetOrResetPasswordRequest GetPassswordChangeRequestDetail(string RequestId)
        {

            // Looks up a password change request by its id; unlike the other password operations,
            // a failure returns the empty model with no status fields set.
            var nameSpace = MethodBase.GetCurrentMethod().Name;

            // Serializing a plain string gives a quoted JSON string, so an id of abc is logged as
            // "abc".
            WriteLog("GetPassswordChangeRequestDetail Request: " + new JavaScriptSerializer().Serialize(RequestId));
            WriteLog("start function " + nameSpace);

            var response = new MobileApp.Model.ForgetOrResetPasswordRequest();

            MobileApp.Business.BLDetail objBLDetail = new MobileApp.Business.BLDetail();

            try
            {
                response = objBLDetail.GetPassswordChangeRequestDetail(RequestId);

                WriteLog("GetPassswordChangeRequestDetail Response: " + new JavaScriptSerializer().Serialize(response));

            }
            catch (Exception ex)
            {
                WriteLog("GetPassswordChangeRequestDetail : " + Convert.ToString(ex.InnerException));
                WriteLog("GetPassswordChangeRequestDetail Exception Message : " + Convert.ToString(ex.Message));

                // This early return gives the same result as falling through to the final return.
                return response;
            }

            return response;
        }

        /// <summary>
        /// Decides whether an '&amp;'-separated request is a card refund for a merchant whose check
        /// passes. It needs a non-empty transaction id and a transaction type equal to the refund
        /// request value.
        /// </summary>
        public bool IsElvibexRefundByCard(string request, int userId, string industryType)
        {
            bool isElvibexRefund = false;

            // Fields are addressed by position, so the request must keep its field order. A null
            // request throws NullReferenceException here.
            string[] requestXMLArr = request.Split('&');

            string transactionType = string.Empty;
            string transactionId =  string.Empty;

            // Field 3 is read first, and its first four characters are dropped, so "abc=XYZ9"
            // yields "XYZ9". A field of four characters or fewer yields an empty id.
            if (requestXMLArr.Length > 3 && !string.IsNullOrEmpty(requestXMLArr[3]))
            {
                string tempTransId = Convert.ToString(requestXMLArr[3]).Trim();
                transactionId = tempTransId.Length > 4 ? tempTransId.Substring(4).Trim() : string.Empty;

            }

            // Field 7 is used as a fallback only when field 3 produced no id, with the same
            // four-character prefix removed.
            if (requestXMLArr.Length > 7 && !string.IsNullOrEmpty(requestXMLArr[7]) && string.IsNullOrEmpty(transactionId))
            {
                string tempTransId = Convert.ToString(requestXMLArr[7]).Trim();
                transactionId = tempTransId.Length > 4 ? tempTransId.Substring(4).Trim() : string.Empty;

            }

            // Field 9 supplies the transaction type after its first four characters; with fewer
            // than ten fields the type stays empty and the method returns false.
            if (requestXMLArr.Length > 9 && !string.IsNullOrEmpty(requestXMLArr[9]))
            {
                string tenderTypeStr = Convert.ToString(requestXMLArr[9]).Trim();
                string tenderTypeValue = tenderTypeStr.Length > 4 ? tenderTypeStr.Substring(4).Trim() : string.Empty;

                transactionType = tenderTypeValue;

            }

            // Any industry type other than the Retail value takes the restaurant branch, including
            // null.
            if (industryType == WCFStaticValue.Retail)
            {
                // Because && short-circuits, the merchant lookup runs only when the type matches
                // the refund request value, and the id check comes last.
                if (transactionType.Equals(WCFStaticValue.RefundRequest) && IsElvibexRetailMerchant(userId)
                    && !string.IsNullOrEmpty(transactionId))
                {
                    isElvibexRefund = true;
                }
            }
            else
            {

                // Same rule as the retail branch, but the merchant is checked with the restaurant
                // lookup.
                if (transactionType.Equals(WCFStaticValue.RefundRequest) && IsElvibexRestaurantMerchant(userId)
                    && !string.IsNullOrEmpty(transactionId))
                {
                    isElvibexRefund = true;
                }
            }

            // Stays false unless every condition in the branch that ran was met.
            return isElvibexRefund;
        }
        #endregion

    }
}
