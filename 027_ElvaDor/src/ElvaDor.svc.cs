/*
 * Exposes a set of service operations on ParadigmGateway that each create a business-layer object
 * (BLDetail, SplitPaymentRetail, PartialPayment, Giact or GlobalBinBL), hand it the caller's
 * request and return whatever response that object builds. Most operations follow the same
 * pattern: log the start and the request, optionally gate the call on
 * TokenHandler.ValidateToken(), call the business method, and log the response. Exceptions are
 * caught inside each operation. Some operations turn them into a failed response with the
 * exception text, and others only log them and return an empty response object. Several operations
 * also read the "Token" HTTP header from the current WCF OperationContext.
 */
using System;
using System.IO;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.ServiceModel.Channels;
using System.ServiceModel.Web;
using System.Web.Script.Serialization;
using System.Xml.Serialization;
using GiftCardTransaction.Model;
using WCFGlobalBinAPI.BL;
using WCFGlobalBinAPI.Model;

namespace ElvaDor
{
    public partial class ParadigmGateway : IParadigmGateway
    {

        /// <summary>
        /// Only when TokenHandler.ValidateToken() returns true does
        /// BLDetail.CheckDuplicateTransaction produce the response. Otherwise the caller gets the
        /// token-expiry message, the failed status and the token-expiry status code. Any exception
        /// becomes a failed response whose Message is the exception text and whose StatusCode is
        /// "04", so the caller receives a response object rather than a fault.
        /// </summary>
        public MobileApp.Model.PaymentResponse CheckDuplicateTransaction(MobileApp.Model.PaymentRequest objPaymentRequest)
        {
            MobileApp.Model.PaymentResponse objResponse = new MobileApp.Model.PaymentResponse();
            MobileApp.Business.BLDetail obj = new MobileApp.Business.BLDetail();
            try
            {
                // The whole request object is serialized to JSON for the log, so every field the
                // payment request carries is written out.
                WriteLog("Check Card Transaction Duplicate Request: " + new JavaScriptSerializer().Serialize(objPaymentRequest));
                // ValidateToken takes no arguments, so its decision does not depend on anything in
                // objPaymentRequest.
                if (MobileApp.Utility.TokenHandler.ValidateToken())
                {
                    objResponse = obj.CheckDuplicateTransaction(objPaymentRequest);
                }
                else
                {
                    objResponse.Message = Resource.TokenExpireMessage;
                    objResponse.Status = Resource.StatusFailed;
                    objResponse.StatusCode = Resource.TokenExpireStatusCode;
                }
                // Runs for both branches, so the log shows either the business result or the
                // token-expiry response.
                WriteLog("Check Card Transaction Duplicate Response: " + new JavaScriptSerializer().Serialize(objResponse));
            }
            catch (Exception ex)
            {
                // Convert.ToString on a null InnerException returns an empty string, so for
                // exceptions without an inner cause this line carries only its prefix and the next
                // line holds the detail.
                WriteLog("Check Card Transaction Duplicate : " + Convert.ToString(ex.InnerException));
                WriteLog("Check Card Transaction Duplicate Exception Message : " + Convert.ToString(ex.Message));
                objResponse.Message = ex.Message;
                objResponse.Status = Resource.StatusFailed;
                // The exception path uses the literal code "04", while the token-expiry path takes
                // its code from Resource.
                objResponse.StatusCode = "04";
                return objResponse;
            }
            return objResponse;
        }
        /// <summary>
        /// Has no logging, no token check and no try/catch, so any exception from
        /// BLDetail.UpdateGiftCardObjectId reaches the caller and the returned string is passed
        /// through unchanged.
        /// </summary>
        public string UpdateGiftCardObjectId(string requestID,string objectId)
        {
            MobileApp.Business.BLDetail obj = new MobileApp.Business.BLDetail();
            var result = obj.UpdateGiftCardObjectId(requestID, objectId);
            return result;
        }


        /// <summary>
        /// The gate here is only whether LoggedInUserName is non-empty, not ValidateToken. A null
        /// or empty name produces the token-expiry response without calling the business layer.
        /// </summary>
        public MobileApp.Model.TopSellingProductsResponse GetTopSellingProductsByUserID(string LoggedInUserName, int ParentUserId)
        {
            // Reflection yields this method's own name, so the start-of-function log line stays
            // correct if the body is copied into another operation.
            string methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + methodName);
            WriteLog("Get LoggedInUserName Detail Request: " + LoggedInUserName);
            MobileApp.Model.TopSellingProductsResponse objResponse = new MobileApp.Model.TopSellingProductsResponse();
            try
            {
                MobileApp.Business.BLDetail obj = new MobileApp.Business.BLDetail();
                if (!string.IsNullOrEmpty(LoggedInUserName))
                {
                    objResponse = obj.GetTopSellingProducts(LoggedInUserName, ParentUserId);
                }
                else
                {
                    objResponse.Message = Resource.TokenExpireMessage;
                    objResponse.Status = Resource.StatusFailed;
                    objResponse.StatusCode = Resource.TokenExpireStatusCode;
                }
                // Only ResponseData is serialized, not the whole response. On the empty-name
                // branch, ResponseData is whatever the response type's constructor leaves it.
                WriteLog("Get Sale History Detail Response: " + new JavaScriptSerializer().Serialize(objResponse.ResponseData));
            }
            catch (Exception ex)
            {
                // The catch only logs, so a failure returns a response with no Message, Status or
                // StatusCode set by this method.
                WriteLog("Item Sale History Detail : " + Convert.ToString(ex.InnerException));
                WriteLog("Item Sale History Detail Exception Message : " + Convert.ToString(ex.Message));
            }
            return objResponse;
        }


        /// <summary>
        /// No token check is made before the lookup. Any exception from BLDetail.GiftCardDetail
        /// becomes a failed response with the exception text and code "04".
        /// </summary>
        public MobileApp.Model.MobileDigitalGiftCardDetailsResponse GiftCardDetail(string GiftCardNumber)
        {
            string methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + methodName);
            // The card number is written to the log exactly as received.
            WriteLog("GiftCardDetail Request: GiftCardNumber: " + GiftCardNumber);
            MobileApp.Model.MobileDigitalGiftCardDetailsResponse objResponse = new MobileApp.Model.MobileDigitalGiftCardDetailsResponse();
            MobileApp.Business.BLDetail obj = new MobileApp.Business.BLDetail();
            try
            {
                objResponse = obj.GiftCardDetail(GiftCardNumber);
            }
            catch (Exception ex)
            {
                WriteLog("GiftCardDetail Exception: " + Convert.ToString(ex.InnerException));
                WriteLog("GiftCardDetail Exception Message : " + Convert.ToString(ex.Message));
                objResponse.Message = ex.Message;
                objResponse.Status = Resource.StatusFailed;
                objResponse.StatusCode = "04";
                return objResponse;
            }
            return objResponse;
        }


        /// <summary>
        /// Token-gated like CheckDuplicateTransaction, but the catch only logs. An exception from
        /// the business call therefore returns the default response with no failure status filled
        /// in.
        /// </summary>
        public MobileApp.Model.ModifierGroupResponse AddUpdateModifierGroupDetails(MobileApp.Model.ModifierGroupRequest modifierGroupRequest)
        {
            string methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + methodName);
            // This dereference happens before the try block, so a null modifierGroupRequest throws
            // out of the method instead of being logged and absorbed.
            WriteLog("Add/Update ModifierGroup Request: ModifierGroup: " + modifierGroupRequest.ModifierGroupName);
            MobileApp.Model.ModifierGroupResponse objResponse = new MobileApp.Model.ModifierGroupResponse();
            try
            {
                MobileApp.Business.BLDetail obj = new MobileApp.Business.BLDetail();
                if (MobileApp.Utility.TokenHandler.ValidateToken())
                {
                    objResponse = obj.AddUpdateModifierGroupDetails(modifierGroupRequest);
                }
                else
                {
                    objResponse.Message = Resource.TokenExpireMessage;
                    objResponse.Status = Resource.StatusFailed;
                    objResponse.StatusCode = Resource.TokenExpireStatusCode;
                }
            }
            catch (Exception ex)
            {
                WriteLog("Add/Update ModifierGroup Details: " + Convert.ToString(ex.InnerException));
                WriteLog("Add/Update ModifierGroup Exception Message : " + Convert.ToString(ex.Message));
            }
            return objResponse;
        }


        /// <summary>
        /// Runs a Giact lookup with only the gVerify flag on. The two methods that follow call the
        /// same GetgVerifyDetails and differ only in which of the three flags is true. No token
        /// check is made, and any exception returns the empty response constructed first.
        /// </summary>
        public global::GiactServices.Models.GverifyResponse GiactServices(global::GiactServices.Models.GverifyRequest objRequest)
        {
            // The global:: prefix is needed because inside this class the simple name
            // GiactServices resolves to this method, not to the GiactServices namespace.
            global::GiactServices.Models.GverifyResponse response = new global::GiactServices.Models.GverifyResponse();
            global::GiactServices.Giact obj = new global::GiactServices.Giact();

            try
            {
                // The three flags are written onto the caller's own request object, so after the
                // call objRequest reflects this mode. A null objRequest throws here inside the try
                // and ends in the empty response.
                objRequest.GVerifyEnabled = true;
                objRequest.GIdentifyEnabled = false;
                objRequest.GAuthenticateEnabled = false;
                response = obj.GetgVerifyDetails(objRequest);

            }
            catch (Exception ex)
            {
                WriteLog("Get Giact gVerify details Exception: " + Convert.ToString(ex.InnerException));
                WriteLog("Get Giact gVerify details Exception: : " + Convert.ToString(ex.Message));
            }
            return response;
        }

        /// <summary>
        /// Same flow as GiactServices, but with only GAuthenticateEnabled set to true before
        /// GetgVerifyDetails is called.
        /// </summary>
        public global::GiactServices.Models.GverifyResponse GAuthenticatewithGiact(global::GiactServices.Models.GverifyRequest objRequest)
        {
            global::GiactServices.Models.GverifyResponse response = new global::GiactServices.Models.GverifyResponse();
            global::GiactServices.Giact obj = new global::GiactServices.Giact();

            try
            {

                objRequest.GVerifyEnabled = false;
                objRequest.GIdentifyEnabled = false;
                objRequest.GAuthenticateEnabled = true;

                response = obj.GetgVerifyDetails(objRequest);

            }
            catch (Exception ex)
            {
                // The log text still says gVerify, so entries from the three Giact operations can
                // only be told apart by context.
                WriteLog("Get Giact gVerify details Exception: " + Convert.ToString(ex.InnerException));
                WriteLog("Get Giact gVerify details Exception: : " + Convert.ToString(ex.Message));
            }
            return response;
        }

        /// <summary>
        /// Same flow as GiactServices, but with only GIdentifyEnabled set to true before the shared
        /// GetgVerifyDetails call.
        /// </summary>
        public global::GiactServices.Models.GverifyResponse GIdentifywithGiact(global::GiactServices.Models.GverifyRequest objRequest)
        {
            global::GiactServices.Models.GverifyResponse response = new global::GiactServices.Models.GverifyResponse();
            global::GiactServices.Giact obj = new global::GiactServices.Giact();

            try
            {

                objRequest.GVerifyEnabled = false;
                objRequest.GIdentifyEnabled = true;
                objRequest.GAuthenticateEnabled = false;

                response = obj.GetgVerifyDetails(objRequest);

            }
            catch (Exception ex)
            {
                WriteLog("Get Giact gVerify details Exception: " + Convert.ToString(ex.InnerException));
                WriteLog("Get Giact gVerify details Exception: : " + Convert.ToString(ex.Message));
            }
            return response;
        }

        /// <summary>
        /// Token-gated check that delegates the invoice-number, user-name and parent-user lookup to
        /// BLDetail. A token failure gives the token-expiry response, and an exception gives a
        /// failed response with the exception text and "04".
        /// </summary>
        public MobileApp.Model.InvoiceNumberResponse CheckInvoiceNumberExists(string InvoiceNumber, string LoggedInUserName, int ParentUserId)
        {
            string methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + methodName);
            WriteLog("CheckInvoiceNumberExists Request: " + InvoiceNumber);
            MobileApp.Model.InvoiceNumberResponse objResponse = new MobileApp.Model.InvoiceNumberResponse();
            try
            {
                MobileApp.Business.BLDetail obj = new MobileApp.Business.BLDetail();
                if (MobileApp.Utility.TokenHandler.ValidateToken())
                {
                    objResponse = obj.CheckInvoiceNumberExists(InvoiceNumber, LoggedInUserName, ParentUserId);
                }
                else
                {
                    objResponse.Message = Resource.TokenExpireMessage;
                    objResponse.Status = Resource.StatusFailed;
                    objResponse.StatusCode = Resource.TokenExpireStatusCode;
                }
            }
            catch (Exception ex)
            {
                WriteLog("CheckInvoiceNumberExists: " + Convert.ToString(ex.InnerException));
                WriteLog("CheckInvoiceNumberExists Exception Message : " + Convert.ToString(ex.Message));
                objResponse.Message = ex.Message;
                objResponse.Status = Resource.StatusFailed;
                objResponse.StatusCode = "04";
                return objResponse;
            }
            return objResponse;
        }


        /// <summary>
        /// Forwards the retail tax request to SplitPaymentRetail.CalculatedTax with no token check.
        /// Exceptions are only logged, so the caller then receives an empty CalculateTaxResponse.
        /// </summary>
        public CalculateTaxResponse PartialPaymentCalculation(CalculateTaxRequest objCalculateTaxRequest)
        {
            string methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + methodName);
            // Only a label is logged here; the request contents are not serialized.
            WriteLog("PartialPaymentCalculation Request: ");
            CalculateTaxResponse response = new CalculateTaxResponse();
            SplitPaymentRetail obj = new SplitPaymentRetail();

            try
            {
                    response = obj.CalculatedTax(objCalculateTaxRequest);
            }
            catch (Exception ex)
            {
                WriteLog("Get Partial Payment Calculation details Exception: " + Convert.ToString(ex.InnerException));
                WriteLog("Get Partial Payment Calculation details Exception: : " + Convert.ToString(ex.Message));
            }
            return response;
        }


        /// <summary>
        /// Retail order-id save through SplitPaymentRetail.SaveInTransactionOrderIdDetailsRetail. A
        /// failure leaves the empty SaveOrderIdResponse as the result.
        /// </summary>
        public SaveOrderIdResponse SaveTransactionOrderIdDetails(SaveOrderIdRequest objRequest)
        {
            string methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + methodName);
            WriteLog("SaveTransactionOrderIdDetails Request: ");
            SaveOrderIdResponse response = new SaveOrderIdResponse();
            SplitPaymentRetail obj = new SplitPaymentRetail();

            try
            {
                    response = obj.SaveInTransactionOrderIdDetailsRetail(objRequest);
              
            }
            catch (Exception ex)
            {
                WriteLog("Get Save Order Id details Exception: " + Convert.ToString(ex.InnerException));
                WriteLog("Get Save Order Id details Exception: " + Convert.ToString(ex.Message));
            }
            return response;
        }


        /// <summary>
        /// Restaurant counterpart of PartialPaymentCalculation. It uses
        /// EMVRestaurant.Business.PartialPayment and its request and response types, with the same
        /// log-and-return-empty handling of exceptions.
        /// </summary>
        public EMVRestaurant.Business.PartialPaymentResponse PartialPaymentCalculationRest(EMVRestaurant.Business.PartialPaymentRequest objCalculateTaxRequest)
        {
            string methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            WriteLog("start function Restaurant " + methodName);
            WriteLog("PartialPaymentCalculation Request Restaurant: ");
            EMVRestaurant.Business.PartialPaymentResponse response = new EMVRestaurant.Business.PartialPaymentResponse();
            EMVRestaurant.Business.PartialPayment obj = new EMVRestaurant.Business.PartialPayment();

            try
            {
                    response = obj.CalculatedTax(objCalculateTaxRequest);
            }
            catch (Exception ex)
            {
                WriteLog("Get Partial Payment Calculation details Exception Restaurant: " + Convert.ToString(ex.InnerException));
                WriteLog("Get Partial Payment Calculation Restaurant  details Exception: : " + Convert.ToString(ex.Message));
            }
            return response;
        }


        /// <summary>
        /// Restaurant counterpart of SaveTransactionOrderIdDetails, delegating to
        /// PartialPayment.SaveInTransactionOrderIdDetails.
        /// </summary>
        public EMVRestaurant.Business.SaveOrderIdResponseRest SaveTransactionOrderIdDetailsRest(EMVRestaurant.Business.SaveOrderIdRequestRest objRequest)
        {
            string methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            // No space separates "Restaurant" from the method name, so the log line reads as one
            // joined word.
            WriteLog("start function Restaurant" + methodName);
            WriteLog("SaveTransactionOrderIdDetails Request Restaurant: ");
            EMVRestaurant.Business.SaveOrderIdResponseRest response = new EMVRestaurant.Business.SaveOrderIdResponseRest();
            EMVRestaurant.Business.PartialPayment obj = new EMVRestaurant.Business.PartialPayment();

            try
            {
                    response = obj.SaveInTransactionOrderIdDetails(objRequest);
               
            }
            catch (Exception ex)
            {
                WriteLog("Get Save Order Id details Exception Restaurant: " + Convert.ToString(ex.InnerException));
                WriteLog("Get Save Order Id details Exception Restaurant: " + Convert.ToString(ex.Message));
            }
            return response;
        }


        /// <summary>
        /// Looks up BIN details only when CardNumber is non-empty; otherwise the empty
        /// GlobalBinResp is returned.
        /// </summary>
        public GlobalBinResp CheckGlobalBin(GlobalBinReq globalBinRequest)
        {
            GlobalBinResp response = new GlobalBinResp();
            // The catch below is empty, so any exception is dropped without a log entry. This
            // includes the one raised when globalBinRequest itself is null, and the caller simply
            // gets the default response.
            try
            {
                GlobalBinBL objGlobalBinBL = new GlobalBinBL();
                if(!string.IsNullOrEmpty(globalBinRequest.CardNumber))
                {
                    response = objGlobalBinBL.GetGlobalBinDetail(globalBinRequest.CardNumber);
                }
            }
            catch
            {

            }
            return response;
        }

        /// <summary>
        /// Builds a token from the merchant id and terminal id with an expiry one day after the
        /// current UTC time. If TokenHandler.CreateToken throws, the empty catch leaves Token unset
        /// on the returned response.
        /// </summary>
        public EMVRetail.TransactionBuilder.TokenResp CreateToken(EMVRetail.TransactionBuilder.TokenReq tokenRequest)
        {
            EMVRetail.TransactionBuilder.TokenResp response = new EMVRetail.TransactionBuilder.TokenResp();
            try
            {
                // DateTime.ToString() with no format uses the server thread's current culture.
                // Whatever later reads this expiry text must parse it with matching culture
                // settings. The role argument is the literal "User" and the last argument is null.
                response.Token = EMVRetail.TransactionBuilder.TokenHandler.CreateToken(tokenRequest.MerchantId, tokenRequest.TerminalId, DateTime.UtcNow.AddDays(1).ToString(), "User", null);
            }
            catch
            {

              
            }
            return response;
        }


        /// <summary>
        /// Restaurant split-payment calculation through PartialPayment.SplitPayment. Exceptions are
        /// logged and the empty SplitPaymentResponse is returned.
        /// </summary>
        public EMVRestaurant.Business.SplitPaymentResponse SplitPayment(EMVRestaurant.Business.SplitPaymentRequest objsplitRequest)
        {
            string methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            WriteLog("start function EMVTalriVik " + methodName);
            WriteLog("PartialPaymentCalculation Request EMVTalriVik: ");
            EMVRestaurant.Business.SplitPaymentResponse response = new EMVRestaurant.Business.SplitPaymentResponse();
            EMVRestaurant.Business.PartialPayment obj = new EMVRestaurant.Business.PartialPayment();

            try
            {
                    response = obj.SplitPayment(objsplitRequest);
              
            }
            catch (Exception ex)
            {
                WriteLog("Get Split Payment Calculation details Exception EMVTalriVik: " + Convert.ToString(ex.InnerException));
                WriteLog("Get Split Payment Calculation Restaurant  details Exception: : " + Convert.ToString(ex.Message));
            }
            return response;
        }

        

        /// <summary>
        /// Logs the serialized request and captures the "Token" header into a TokenRequest, then
        /// calls BLDetail.CreateInvoice without a ValidateToken check. On an exception it returns a
        /// response marked failed, with statusCodeFailed and the exception message.
        /// </summary>
        public MobileApp.Model.CreateInvoiceResponse CreateInvoice(MobileApp.Model.CreateInvoiceRequest invoiceDetailRequest)
        {
            MobileApp.Model.CreateInvoiceRequest objRequest = invoiceDetailRequest;
            string methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + methodName);
            WriteLog("Create Invoice Request : " + new JavaScriptSerializer().Serialize(objRequest));
            MobileApp.Model.CreateInvoiceResponse response = new MobileApp.Model.CreateInvoiceResponse();
            MobileApp.Business.BLDetail obj = new MobileApp.Business.BLDetail();
            MobileApp.Model.TokenRequest TokenRequestData = new MobileApp.Model.TokenRequest();
            // This cast and header read run before the try block, so anything they throw is not
            // converted into a failed response. The "httpRequest" property is only cast to
            // HttpRequestMessageProperty, not checked for type or presence.
            var httpRequest = (HttpRequestMessageProperty)OperationContext.Current.IncomingMessageProperties["httpRequest"];
            var headerToken = httpRequest.Headers["Token"];
            TokenRequestData.Token = Convert.ToString(headerToken);
            TokenRequestData.UserName = invoiceDetailRequest.LoggedInUserName;
            try
            {
                    response = obj.CreateInvoice(invoiceDetailRequest);
                    WriteLog("CreateInvoice Response : " + new JavaScriptSerializer().Serialize(response));
            }
            catch (Exception ex)
            {
                WriteLog("CreateInvoice: " + Convert.ToString(ex.InnerException));
                WriteLog("CreateInvoice Exception Message : " + Convert.ToString(ex.Message));
                response.Message = ex.Message;
                // The failure code comes from MobileAppStaticValue.statusCodeFailed rather than
                // the literal "04" used elsewhere in this class.
                response.StatusCode = MobileApp.Utility.MobileAppStaticValue.statusCodeFailed;
                response.Status = Resource.StatusFailed;
                return response;
            }
            return response;
        }

        /// <summary>
        /// Same flow as CreateInvoice, including the header capture before the try, but the
        /// business call is BLDetail.CreateIxdaraInvoice.
        /// </summary>
        public MobileApp.Model.CreateInvoiceResponse CreateIxdaraInvoice(MobileApp.Model.CreateInvoiceRequest invoiceDetailRequest)
        {
            MobileApp.Model.CreateInvoiceRequest objRequest = invoiceDetailRequest;
            string methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + methodName);
            WriteLog("Create Ixdara Invoice Request : " + new JavaScriptSerializer().Serialize(objRequest));
            MobileApp.Model.CreateInvoiceResponse response = new MobileApp.Model.CreateInvoiceResponse();
            MobileApp.Business.BLDetail obj = new MobileApp.Business.BLDetail();
            MobileApp.Model.TokenRequest TokenRequestData = new MobileApp.Model.TokenRequest();
            var httpRequest = (HttpRequestMessageProperty)OperationContext.Current.IncomingMessageProperties["httpRequest"];
            var headerToken = httpRequest.Headers["Token"];
            TokenRequestData.Token = Convert.ToString(headerToken);
            TokenRequestData.UserName = invoiceDetailRequest.LoggedInUserName;
            try
            {

                response = obj.CreateIxdaraInvoice(invoiceDetailRequest);
                // The response and exception log labels say CreateInvoice. Entries from this
                // method are told apart only by the preceding "start function" line, which carries
                // the reflected method name.
                WriteLog("CreateInvoice Response : " + new JavaScriptSerializer().Serialize(response));
            }
            catch (Exception ex)
            {
                WriteLog("CreateInvoice: " + Convert.ToString(ex.InnerException));
                WriteLog("CreateInvoice Exception Message : " + Convert.ToString(ex.Message));
                response.Message = ex.Message;
                response.StatusCode = MobileApp.Utility.MobileAppStaticValue.statusCodeFailed;
                response.Status = Resource.StatusFailed;
                return response;
            }
            return response;
        }

        /// <summary>
        /// Same flow as CreateInvoice, delegating to BLDetail.EditSeries, with the failure marked
        /// by statusCodeFailed and the exception message.
        /// </summary>
        public MobileApp.Model.CreateInvoiceResponse EditSeries(MobileApp.Model.CreateInvoiceRequest invoiceDetailRequest)
        {
            MobileApp.Model.CreateInvoiceRequest objRequest = invoiceDetailRequest;
            string methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + methodName);
            WriteLog("EditSeries Request : " + new JavaScriptSerializer().Serialize(objRequest));
            MobileApp.Model.CreateInvoiceResponse response = new MobileApp.Model.CreateInvoiceResponse();
            MobileApp.Business.BLDetail obj = new MobileApp.Business.BLDetail();
            MobileApp.Model.TokenRequest TokenRequestData = new MobileApp.Model.TokenRequest();
            var httpRequest = (HttpRequestMessageProperty)OperationContext.Current.IncomingMessageProperties["httpRequest"];
            var headerToken = httpRequest.Headers["Token"];
            TokenRequestData.Token = Convert.ToString(headerToken);
            TokenRequestData.UserName = invoiceDetailRequest.LoggedInUserName;
            try
            {

                response = obj.EditSeries(invoiceDetailRequest);
                WriteLog("EditSeries Response : " + new JavaScriptSerializer().Serialize(response));
            }
            catch (Exception ex)
            {
                WriteLog("EditSeries: " + Convert.ToString(ex.InnerException));
                WriteLog("EditSeries Exception Message : " + Convert.ToString(ex.Message));
                response.Message = ex.Message;
                response.StatusCode = MobileApp.Utility.MobileAppStaticValue.statusCodeFailed;
                response.Status = Resource.StatusFailed;
                return response;
            }
            return response;
        }


        /// <summary>
        /// Uses two nested try blocks. The inner one wraps the business call and its response
        /// logging. The outer one covers only the method-name lookup and request logging that come
        /// before it.
        /// </summary>
        public MobileApp.Model.MobilePaymentDetailResponse AdjustTipInRestaurant(MobileApp.Model.TipAdjustmentInRestaurant Request)
        {
            MobileApp.Model.MobilePaymentDetailResponse response = new MobileApp.Model.MobilePaymentDetailResponse();

            try
            {
                string methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                WriteLog("start function " + methodName);
                WriteLog("AdjustTipInRestaurant Request : " + new JavaScriptSerializer().Serialize(Request));

                try
                {
                    MobileApp.Business.BLDetail objBLDetail = new MobileApp.Business.BLDetail();
                    response = objBLDetail.AdjustTipInRestaurant(Request);
                    WriteLog("AdjustTipInRestaurant Response : " + new JavaScriptSerializer().Serialize(response));
                    return response;
                }
                catch (Exception ex)
                {
                    WriteLog("AdjustTipInRestaurant: " + Convert.ToString(ex.InnerException));
                    WriteLog("AdjustTipInRestaurant Exception Message : " + Convert.ToString(ex.Message));
                }

            }
            catch (Exception ex)
            {
                // Only exceptions from the opening lines reach this handler. It is the one path in
                // this method that sets the exception message, the failed status and "04".
                WriteLog("AdjustTipInRestaurant: " + Convert.ToString(ex.InnerException));
                WriteLog("AdjustTipInRestaurant Exception Message : " + Convert.ToString(ex.Message));
                response.Message = ex.Message;
                response.Status = Resource.StatusFailed;
                response.StatusCode = "04";
                return response;
            }
            return response;


        }


        /// <summary>
        /// Passes the raw request body stream straight to BLDetail.UpdateInvoiceAttachment. Header
        /// reading and object setup all happen before the try, and an exception inside the try
        /// becomes a failed response with "04".
        /// </summary>
        public MobileApp.Model.UpdateAttachementResponseModel UpdateInvoiceAttachment(Stream stream)
        {

            MobileApp.Model.UpdateAttachementResponseModel Response = new MobileApp.Model.UpdateAttachementResponseModel();
            MobileApp.Business.BLDetail objBLDetail = new MobileApp.Business.BLDetail();
            MobileApp.Model.TokenRequest TokenRequestData = new MobileApp.Model.TokenRequest();
            var httpRequest = (HttpRequestMessageProperty)OperationContext.Current.IncomingMessageProperties["httpRequest"];
            var headerToken = httpRequest.Headers["Token"];
            MobileApp.Model.InvoiceAttachmentRequest objBLRequest = new MobileApp.Model.InvoiceAttachmentRequest();
            TokenRequestData.Token = Convert.ToString(headerToken);
            // objBLRequest was just constructed, so the user name taken here is whatever
            // InvoiceAttachmentRequest's constructor leaves in LoggedInUserName, not a value from
            // the call.
            TokenRequestData.UserName = objBLRequest.LoggedInUserName;
            string methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            WriteLog("Start function " + methodName);
            // Concatenates the response object created above rather than any request data, so the
            // logged text is whatever that object's ToString() returns.
            WriteLog("UpdateInvoiceAttachment Request:" + "InvoiceNumber: " + Response);
            try
            {
                Response = objBLDetail.UpdateInvoiceAttachment(stream);
                WriteLog("UpdateSignatureImageOfInvoice Response: " + new JavaScriptSerializer().Serialize(Response));
            }
            catch (Exception ex)
            {
                // Concatenating the exception itself logs Exception.ToString(), which includes the
                // type, the message and the stack trace.
                WriteLog("Update Signature Image Of Invoice: " + ex);
                Response.Message = ex.Message;
                Response.Status = Resource.StatusFailed;
                Response.StatusCode = "04";
                return Response;
            }
            return Response;
        }

        /// <summary>
        /// Forwards the reference id, the picture string and the file name to
        /// BLDetail.UploadInvoiceImage without a token check. Exceptions are logged and the empty
        /// response is returned with no status set.
        /// </summary>
        public MobileApp.Model.UpdateAttachementResponseModel UploadInvoiceImage(string ReferenceID, string Picture, string FileName)
        {
            MobileApp.Model.UpdateAttachementResponseModel Response = new MobileApp.Model.UpdateAttachementResponseModel();
            MobileApp.Business.BLDetail obj = new MobileApp.Business.BLDetail();

            string methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            WriteLog("Start function " + methodName);
            // The full Picture string is written to the log, and ReferenceID is logged under the
            // LoggedInUserName label.
            WriteLog("Upload Logo Image:" + Picture + ", LoggedInUserName: " + ReferenceID);
            try
            {
                Response = obj.UploadInvoiceImage(ReferenceID, Picture, FileName);
            }
            catch (Exception ex)
            {
                WriteLog("Upload Logo Image Exception: " + Convert.ToString(ex.InnerException));
                WriteLog("Upload Logo Image Exception Message : " + Convert.ToString(ex.Message));
            }
            return Response;
        }

        /// <summary>
        /// Retail split-payment calculation through SplitPaymentRetail.SplitPaymentInRetail, with
        /// the same log-and-return-empty handling of exceptions as the restaurant SplitPayment.
        /// </summary>
        public SplitPaymentResponseRetail SplitPaymentInRetail(SplitPaymentRequestRetail objsplitRequest)
        {
            string methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            WriteLog("start function EMVTalriVik " + methodName);
            WriteLog("PartialPaymentCalculation Request EMVTalriVik: ");
            SplitPaymentResponseRetail response = new SplitPaymentResponseRetail();
            SplitPaymentRetail obj = new SplitPaymentRetail();

            try
            {
                response = obj.SplitPaymentInRetail(objsplitRequest);

            }
            catch (Exception ex)
            {
                WriteLog("Get Split Payment Calculation details Exception EMVTalriVik: " + Convert.ToString(ex.InnerException));
                WriteLog("Get Split Payment Calculation Restaurant  details Exception: : " + Convert.ToString(ex.Message));
            }
            return response;
        }


        /// <summary>
        /// Computes restaurant totals after replacing the request's UserId with the value GetUserID
        /// derives from the merchant id, the terminal id and the literal "Restaurant". Any UserId
        /// the caller sent is therefore overwritten.
        /// </summary>
        public EMVRestaurant.Business.TotalAmountResponse CalculateTotalRest(EMVRestaurant.Business.SplitPaymentRequest objsplitRequest)
        {
            EMVRestaurant.Business.TotalAmountResponse response = new EMVRestaurant.Business.TotalAmountResponse();
            EMVRestaurant.Business.PartialPayment obj = new EMVRestaurant.Business.PartialPayment();
            // GetUserID runs outside the try, so its exceptions, or a null objsplitRequest,
            // propagate to the caller instead of yielding the empty response.
            objsplitRequest.UserId = GetUserID(objsplitRequest.MerchantId, objsplitRequest.TerminalId, "Restaurant");
            // String concatenation logs objsplitRequest.ToString(), not a serialized form of its
            // fields.
            WriteLog("Calculate Total for Restaurant : " + objsplitRequest);
            try
            {
                response = obj.CalculateTotalAmount(objsplitRequest);
            }
            catch (Exception ex)
            {
                // Only InnerException is logged. For an exception without an inner cause, the
                // entry carries just the prefix and no message.
                WriteLog("Calculate Total Amount for Restaurant:" + Convert.ToString(ex.InnerException));
            }
            return response;
        }

        /// <summary>
        /// Retail twin of CalculateTotalRest. It passes "Retail" to GetUserID and calls
        /// SplitPaymentRetail.CalculateTotalInRetail, with the same ordering and the same exception
        /// handling.
        /// </summary>
        public TotalAmountResponseRetail CalculateTotalRetail(SplitPaymentRequestRetail objsplitRequest)
        {
            TotalAmountResponseRetail response = new TotalAmountResponseRetail();
            SplitPaymentRetail obj = new SplitPaymentRetail();
            objsplitRequest.UserId = GetUserID(objsplitRequest.MerchantId, objsplitRequest.TerminalId, "Retail");
            WriteLog("Calculate Total for Retail : " + objsplitRequest);
            try
            {
                response = obj.CalculateTotalInRetail(objsplitRequest);
            }
            catch (Exception ex)
            {
                WriteLog("Calculate Total Amount for Retail:" + Convert.ToString(ex.InnerException));
            }
            return response;
        }

        /// <summary>
        /// Captures the Token header, then calls BLDetail.AddUpdateCustomer only when ValidateToken
        /// succeeds; otherwise it returns the token-expiry response. The catch only logs, so an
        /// exception returns the default response with no failure fields set.
        /// </summary>
        public MobileApp.Model.AddUpdateCustomerResponse AddUpdateCustomer(MobileApp.Model.CustomerRequest customerRequest)
        {
            MobileApp.Model.CustomerRequest objRequest = customerRequest;
            string methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + methodName);
            WriteLog("AddUpdateCustomer Request : " + new JavaScriptSerializer().Serialize(objRequest));
            MobileApp.Model.AddUpdateCustomerResponse response = new MobileApp.Model.AddUpdateCustomerResponse();
            MobileApp.Business.BLDetail obj = new MobileApp.Business.BLDetail();
            MobileApp.Model.TokenRequest TokenRequestData = new MobileApp.Model.TokenRequest();
            // As in CreateInvoice, the header read and the LoggedInUserName dereference happen
            // before the try, so failures here are not caught.
            var httpRequest = (HttpRequestMessageProperty)OperationContext.Current.IncomingMessageProperties["httpRequest"];
            var headerToken = httpRequest.Headers["Token"];
            TokenRequestData.Token = Convert.ToString(headerToken);
            TokenRequestData.UserName = customerRequest.LoggedInUserName;
            try
            {
                if (MobileApp.Utility.TokenHandler.ValidateToken())
                {
                    response = obj.AddUpdateCustomer(customerRequest);
                }
                else
                {
                    response.Message = Resource.TokenExpireMessage;
                    response.Status = Resource.StatusFailed;
                    response.StatusCode = Resource.TokenExpireStatusCode;
                }
            }
            catch (Exception ex)
            {
                WriteLog("AddUpdateCustomer: " + Convert.ToString(ex.InnerException));
                WriteLog("AddUpdateCustomer Exception Message : " + Convert.ToString(ex.Message));
            }
            return response;
        }

        /// <summary>
        /// Returns the customer list for the given name, user and parent id, filtered by an
        /// optional start time. The token check, the date parse and the business call all sit
        /// inside the try, so any of them failing yields a failed response with the exception text
        /// and "04".
        /// </summary>
        public MobileApp.Model.CustomerResponse GetCustomerList(string CustomerName, string LoggedInUserName, int ParentUserId, string StartDateTime)
        {
            string methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + methodName);
            WriteLog("GetCustomerList Request: taxName: " + CustomerName);
            MobileApp.Model.CustomerResponse objResponse = new MobileApp.Model.CustomerResponse();
            MobileApp.Business.BLDetail obj = new MobileApp.Business.BLDetail();
            MobileApp.Model.TokenRequest TokenRequestData = new MobileApp.Model.TokenRequest();
            var httpRequest = (HttpRequestMessageProperty)OperationContext.Current.IncomingMessageProperties["httpRequest"];
            var headerToken = httpRequest.Headers["Token"];
            TokenRequestData.Token = Convert.ToString(headerToken);
            TokenRequestData.UserName = LoggedInUserName;
            try
            {
                // A new DateTime() is DateTime.MinValue. A null or empty StartDateTime therefore
                // reaches GetCustomerList as 0001-01-01 00:00:00.
                DateTime datetime = new DateTime();
                if (!string.IsNullOrEmpty(StartDateTime))
                {
                    // Convert.ToDateTime parses with the server's current culture. Text it cannot
                    // parse throws FormatException before the token is even checked, giving a "04"
                    // response carrying the parse error message.
                    datetime = Convert.ToDateTime(StartDateTime);
                }
                if (MobileApp.Utility.TokenHandler.ValidateToken())
                {
                    objResponse = obj.GetCustomerList(CustomerName, LoggedInUserName, ParentUserId, datetime);
                }
                else
                {
                    objResponse.Message = Resource.TokenExpireMessage;
                    objResponse.Status = Resource.StatusFailed;
                    objResponse.StatusCode = Resource.TokenExpireStatusCode;
                }
                // Logged for both the business result and the token-expiry response, but skipped
                // when an exception jumps to the catch.
                WriteLog("GetCustomerList Response : " + new JavaScriptSerializer().Serialize(objResponse));
            }
            catch (Exception ex)
            {
                WriteLog("GetCustomerList: " + Convert.ToString(ex.InnerException));
                WriteLog("GetCustomerList Exception Message : " + Convert.ToString(ex.Message));
                objResponse.Message = ex.Message;
                objResponse.Status = Resource.StatusFailed;
                objResponse.StatusCode = "04";
                return objResponse;
            }
            return objResponse;
        }
    }
}
