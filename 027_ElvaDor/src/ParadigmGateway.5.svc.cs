/*
 * Exposes the gateway's invoice, order, receipt, role-permission, tip, ACHProfitStar batch and
 * messaging operations, each as a thin wrapper around a business-layer object. Every operation
 * follows the same path: log the method name and request, build an empty response, create a fresh
 * business object for the call, often run TokenHandler.ValidateToken, hand the request over
 * unchanged, then log and return the result. When the token check fails, the response is filled
 * with Resource failure fields and the business layer is not called. Operations that carry images
 * blank those fields on the request only while it is logged, then put them back. Caught exceptions
 * are written through WriteLog and turned into either a failed response with code "04" or the
 * response as it stood.
 */
using System;
using System.Linq;
using System.Reflection;
using System.ServiceModel.Activation;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace ElvaDor
{
    public partial class ParadigmGateway : IParadigmGateway
    {
        #region GetInvoiceNumber


        /// <summary>
        /// Returns the invoice number built by BLDetail, but only after the token check passes.
        /// Otherwise it returns the token-expired response.
        /// </summary>
        public MobileApp.Model.InvoiceNumberResponse GetInvoiceNumber(string LoggedInUserName, int ParentUserId)
        {
            // Reflection supplies the running method's name for the "start function" line, so the
            // name does not have to be typed into the string.
            string nxames = System.Reflection.MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + nxames);
            WriteLog("GetInvoiceNumber Request: " + LoggedInUserName);
            // This instance is what the caller receives when the token check fails or an exception
            // is thrown before the business result is assigned.
            MobileApp.Model.InvoiceNumberResponse InvoiceNumberResponse = new MobileApp.Model.InvoiceNumberResponse();
            try
            {
                MobileApp.Business.BLDetail blDetail = new MobileApp.Business.BLDetail();
                // ValidateToken takes no arguments, so neither LoggedInUserName nor ParentUserId
                // affects whether the check passes.
                if (MobileApp.Utility.TokenHandler.ValidateToken())
                {
                    InvoiceNumberResponse = blDetail.GetInvoiceNumber(LoggedInUserName, ParentUserId);
                    // The response is serialized to JSON for the log only on the success branch,
                    // so expired-token replies leave no response line here.
                    WriteLog("GetInvoiceNumber Response : " + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(InvoiceNumberResponse));
                }
                else
                {
                    // All three failure fields come from Resource, so changing the token-expired
                    // wording or code means editing the resource, not this method.
                    InvoiceNumberResponse.Message = Resource.TokenExpireMessage;
                    InvoiceNumberResponse.Status = Resource.StatusFailed;
                    InvoiceNumberResponse.StatusCode = Resource.TokenExpireStatusCode;
                }
            }
            catch (Exception ex)
            {
                // Convert.ToString returns an empty string for a null InnerException, so this line
                // holds only its prefix when the exception has no inner cause.
                WriteLog("GetInvoiceNumber: " + Convert.ToString(ex.InnerException));
                WriteLog("GetInvoiceNumber Exception Message : " + Convert.ToString(ex.Message));
            }
            // After a caught exception, this is still the freshly constructed response with
            // Message, Status and StatusCode unset, because the catch assigns nothing.
            return InvoiceNumberResponse;
        }
        #endregion
        #region ReceiptConfiguration
        /// <summary>
        /// Fetches tip settings from BLDetail with no token check, so the business result is
        /// returned whatever the caller's token state.
        /// </summary>
        public MobileApp.Model.TipAdjustmentResponse GetTipDetails(string LoggedInUserName, int ParentUserId)
        {
            string nxames = System.Reflection.MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + nxames);
            WriteLog("GetTipDetails Request: " + LoggedInUserName);
            // The variable reuses the name from GetInvoiceNumber but holds a
            // TipAdjustmentResponse.
            MobileApp.Model.TipAdjustmentResponse InvoiceNumberResponse = new MobileApp.Model.TipAdjustmentResponse();
            try
            {
                MobileApp.Business.BLDetail blDetail = new MobileApp.Business.BLDetail();

                // The business layer's response replaces the default instance completely, so any
                // field it leaves unset reaches the caller unset.
                InvoiceNumberResponse = blDetail.GetTipDetails(LoggedInUserName, ParentUserId);
                WriteLog("GetTipDetails Response : " + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(InvoiceNumberResponse));
            }
            catch (Exception ex)
            {
                WriteLog("GetTipDetails: " + Convert.ToString(ex.InnerException));
                WriteLog("GetTipDetails Exception Message : " + Convert.ToString(ex.Message));
            }
            return InvoiceNumberResponse;
        }
        /// <summary>
        /// Looks up debit transaction details from BLDetail without a token check. Only SystemTrace
        /// is written to the request log line; TerminalId and UserId are passed on but not logged.
        /// </summary>
        public MobileApp.Model.TransactionDetailsDebitResponse GetDebitTransactionDetails(int SystemTrace, string TerminalId, int UserId)
        {
            string nxames = System.Reflection.MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + nxames);
            WriteLog("GetDebitTransactionDetails Request: " + SystemTrace.ToString());
            MobileApp.Model.TransactionDetailsDebitResponse TransactionDetailsDebitResponse = new MobileApp.Model.TransactionDetailsDebitResponse();
            try
            {
                MobileApp.Business.BLDetail blDetail = new MobileApp.Business.BLDetail();

                TransactionDetailsDebitResponse = blDetail.GetDebitTransactionDetails(SystemTrace, TerminalId, UserId);
                WriteLog("GetDebitTransactionDetails Response : " + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(TransactionDetailsDebitResponse));
            }
            catch (Exception ex)
            {
                WriteLog("GetDebitTransactionDetails: " + Convert.ToString(ex.InnerException));
                WriteLog("GetDebitTransactionDetails Exception Message : " + Convert.ToString(ex.Message));
            }
            return TransactionDetailsDebitResponse;
        }
        /// <summary>
        /// Reads the receipt configuration through BLDetail with no token check, and logs the full
        /// response as JSON.
        /// </summary>
        public MobileApp.Model.ReceiptConfigurationResponse GetReceiptConfigurationDetails(string LoggedInUserName, int ParentUserId)
        {
            string nxames = System.Reflection.MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + nxames);
            WriteLog("ReceiptConfigurationDetails  Request: " + LoggedInUserName);
            MobileApp.Model.ReceiptConfigurationResponse ReceiptConfigurationResponse = new MobileApp.Model.ReceiptConfigurationResponse();
            try
            {
                MobileApp.Business.BLDetail blDetail = new MobileApp.Business.BLDetail();

                ReceiptConfigurationResponse = blDetail.GetReceiptConfigurationDetails(LoggedInUserName, ParentUserId);
                WriteLog("ReceiptConfiguration Response : " + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(ReceiptConfigurationResponse));
            }
            catch (Exception ex)
            {
                WriteLog("ReceiptConfiguration: " + Convert.ToString(ex.InnerException));
                WriteLog("ReceiptConfiguration Exception Message : " + Convert.ToString(ex.Message));
            }
            return ReceiptConfigurationResponse;
        }
        /// <summary>
        /// Saves receipt configuration through BLDetail, guarded by the token check. On an expired
        /// token it returns the Resource failure fields without calling the business layer.
        /// </summary>
        public MobileApp.Model.ReceiptConfigurationResponse AddUpdateReceiptConfigurationDetails(MobileApp.Model.ReceiptConfigurationRequest receiptConfigurationRequest)
        {
            string nxames = System.Reflection.MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + nxames);
            // The request is joined to the string directly rather than serialized, so the log
            // shows whatever the request type's ToString yields. That is the type name unless the
            // model overrides it.
            WriteLog("ReceiptConfiguration  Request: " + receiptConfigurationRequest);
            MobileApp.Model.ReceiptConfigurationResponse ReceiptConfigurationResponse = new MobileApp.Model.ReceiptConfigurationResponse();
            try
            {
                MobileApp.Business.BLDetail blDetail = new MobileApp.Business.BLDetail();
                if (MobileApp.Utility.TokenHandler.ValidateToken())
                {
                    // The same BLDetail call serves both add and update; this method does not
                    // choose between them.
                    ReceiptConfigurationResponse = blDetail.AddUpdateReceiptConfigurationDetails(receiptConfigurationRequest);
                    WriteLog("ReceiptConfiguration Response : " + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(ReceiptConfigurationResponse));
                }
                else
                {
                    ReceiptConfigurationResponse.Message = Resource.TokenExpireMessage;
                    ReceiptConfigurationResponse.Status = Resource.StatusFailed;
                    ReceiptConfigurationResponse.StatusCode = Resource.TokenExpireStatusCode;
                }
            }
            catch (Exception ex)
            {
                WriteLog("ReceiptConfiguration: " + Convert.ToString(ex.InnerException));
                WriteLog("ReceiptConfiguration Exception Message : " + Convert.ToString(ex.Message));
            }
            return ReceiptConfigurationResponse;
        }
        #endregion ReceiptConfiguration
        #region OrderConfiguratio
        /// <summary>
        /// Saves order configuration through BLDetail behind the token check. Building the response
        /// before the reflection call changes nothing, since neither step depends on the other.
        /// </summary>
        public MobileApp.Model.OrderConfigurationResponse AddUpdateOrderConfigurationDetails(MobileApp.Model.OrderConfigurationRequest orderConfigurationRequest)
        {
            MobileApp.Model.OrderConfigurationResponse OrderConfigurationResponse = new MobileApp.Model.OrderConfigurationResponse();
            string nxames = System.Reflection.MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + nxames);
            // As in AddUpdateReceiptConfigurationDetails, the request is concatenated rather than
            // serialized, so its logged form depends on the model's ToString.
            WriteLog("OrderConfiguration Request:" + orderConfigurationRequest);
            try
            {
                MobileApp.Business.BLDetail blDetail = new MobileApp.Business.BLDetail();
                if (MobileApp.Utility.TokenHandler.ValidateToken())
                {
                    OrderConfigurationResponse = blDetail.AddUpdateOrderConfigurationDetails(orderConfigurationRequest);
                    WriteLog("OrderConfiguration Response : " + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(OrderConfigurationResponse));
                }
                else
                {
                    OrderConfigurationResponse.Message = Resource.TokenExpireMessage;
                    OrderConfigurationResponse.Status = Resource.StatusFailed;
                    OrderConfigurationResponse.StatusCode = Resource.TokenExpireStatusCode;
                }
            }
            catch (Exception ex)
            {
                WriteLog("OrderConfiguration: " + Convert.ToString(ex.InnerException));
                WriteLog("OrderConfiguration Exception Message : " + Convert.ToString(ex.Message));
            }
            return OrderConfigurationResponse;
        }
        #endregion OrderConfiguratio

        #region MRDC with ProfitStar
        /// <summary>
        /// Passes a mobile remote deposit request to ACHProfitStar's BLDetails with no token check.
        /// The serialized request is logged before the "start function" line, so in the log the
        /// request appears first.
        /// </summary>
        public ACHProfitStar.ModelAch.MRDCResponse MRDCProfitStar(ACHProfitStar.ModelAch.MRDCRequest objMRDCRequest)
        {
            string nxames = System.Reflection.MethodBase.GetCurrentMethod().Name;
            WriteLog("MRDCProfitStar Transaction Request: " + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(objMRDCRequest));
            WriteLog("start function " + nxames);
            ACHProfitStar.ModelAch.MRDCResponse MRDCResponse = new ACHProfitStar.ModelAch.MRDCResponse();
            try
            {
                // A new ACHProfitStar BLDetails is created for every call; no instance is kept
                // between requests.
                ACHProfitStar.BAL.BLDetails blDetails = new ACHProfitStar.BAL.BLDetails();
                MRDCResponse = blDetails.MRDCProfitStar(objMRDCRequest);
                WriteLog("MRDCProfitStar Transaction Response: " + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(MRDCResponse));
            }
            catch (Exception ex)
            {
                WriteLog("MRDCProfitStar Transaction : " + Convert.ToString(ex.InnerException));
                WriteLog("MRDCProfitStar Transaction Exception Message : " + Convert.ToString(ex.Message));
            }
            // If the ACHProfitStar call throws, the caller gets an empty MRDCResponse, because the
            // catch only logs.
            return MRDCResponse;
        }
        #endregion
        #region AchTransaction Invoice
        /// <summary>
        /// Generates an ACH invoice through BLInvoiceDetail. Before logging, it blanks the invoice
        /// picture so the image data stays out of the log.
        /// </summary>
        public MobileApp.Model.ACHInvoiceResponse AchTransactionInvoice(MobileApp.Model.GenerateInvoiceByACHRequest objAchTransactionInvoiceRequest)
        {
            // The picture is saved first so it can be put back after the log line is written.
            string picture = objAchTransactionInvoiceRequest.InvoiceDetails.Picture;
            // This assignment copies the reference, not the object, so the "clone" and the request
            // are the same instance, and setting Picture on one changes both.
            MobileApp.Model.GenerateInvoiceByACHRequest objAchTransactionInvoiceRequestClone = objAchTransactionInvoiceRequest;
            // Clearing the picture here also clears it on the request itself. That is why the
            // value saved above must be restored before the business call.
            objAchTransactionInvoiceRequestClone.InvoiceDetails.Picture = null;

            string nxames = System.Reflection.MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + nxames);
            // The serialized JSON has a null Picture, so the log records every invoice field
            // except the image.
            WriteLog("AchTransactionInvoice Request: " + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(objAchTransactionInvoiceRequestClone));

            // Without this restore, BLInvoiceDetail would receive a request whose picture had been
            // wiped by the logging step.
            objAchTransactionInvoiceRequest.InvoiceDetails.Picture = picture;
            MobileApp.Model.ACHInvoiceResponse ACHInvoiceResponse = new MobileApp.Model.ACHInvoiceResponse();
            // The business object is created before the try, so an exception from its constructor
            // is not handled by the catch below.
            MobileApp.Business.BLInvoiceDetail blInvoiceDetail = new MobileApp.Business.BLInvoiceDetail();
            try
            {
                if (MobileApp.Utility.TokenHandler.ValidateToken())
                {
                    // No response line is logged on this path; only failures reach the log.
                    ACHInvoiceResponse = blInvoiceDetail.AchTransactionInvoice(objAchTransactionInvoiceRequest);
                }
                else
                {
                    ACHInvoiceResponse.Message = Resource.TokenExpireMessage;
                    ACHInvoiceResponse.Status = Resource.StatusFailed;
                    ACHInvoiceResponse.StatusCode = Resource.TokenExpireStatusCode;
                }
            }
            catch (Exception ex)
            {
                WriteLog("AchTransactionInvoice: " + Convert.ToString(ex.InnerException));
                WriteLog("AchTransactionInvoice Exception Message : " + Convert.ToString(ex.Message));
                // The exception message itself becomes the caller-visible Message, with a failed
                // Status and the fixed code "04". The early return gives the same result as
                // falling through to the final return.
                ACHInvoiceResponse.Message = ex.Message;
                ACHInvoiceResponse.Status = Resource.StatusFailed;
                ACHInvoiceResponse.StatusCode = "04";
                return ACHInvoiceResponse;
            }
            return ACHInvoiceResponse;
        }
        #endregion
        #region Partial AchTransaction Invoice
        /// <summary>
        /// Runs the partial-payment variant of the ACH invoice through BLInvoiceDetail behind the
        /// token check.
        /// </summary>
        public MobileApp.Model.ACHInvoiceResponse PartialAchTransactionInvoice(MobileApp.Model.GenerateInvoiceByACHRequest objAchTransactionInvoiceRequest)
        {
            string nxames = System.Reflection.MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + nxames);
            // Unlike AchTransactionInvoice, the whole request is serialized here, invoice picture
            // included, since nothing is blanked first.
            WriteLog("PartialAchTransactionInvoice Request: " + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(objAchTransactionInvoiceRequest));
            MobileApp.Model.ACHInvoiceResponse ACHInvoiceResponse = new MobileApp.Model.ACHInvoiceResponse();
            MobileApp.Business.BLInvoiceDetail blInvoiceDetail = new MobileApp.Business.BLInvoiceDetail();
            try
            {
                if (MobileApp.Utility.TokenHandler.ValidateToken())
                {
                    // The request reaches BLInvoiceDetail exactly as received, because no fields
                    // were altered for logging.
                    ACHInvoiceResponse = blInvoiceDetail.PartialAchTransactionInvoice(objAchTransactionInvoiceRequest);
                }
                else
                {
                    ACHInvoiceResponse.Message = Resource.TokenExpireMessage;
                    ACHInvoiceResponse.Status = Resource.StatusFailed;
                    ACHInvoiceResponse.StatusCode = Resource.TokenExpireStatusCode;
                }
            }
            catch (Exception ex)
            {
                WriteLog("PartialAchTransactionInvoice: " + Convert.ToString(ex.InnerException));
                WriteLog("PartialAchTransactionInvoice Exception Message : " + Convert.ToString(ex.Message));
                ACHInvoiceResponse.Message = ex.Message;
                ACHInvoiceResponse.Status = Resource.StatusFailed;
                // Failures produce the same shape as in AchTransactionInvoice: the exception
                // message, a failed status and code "04".
                ACHInvoiceResponse.StatusCode = "04";
                return ACHInvoiceResponse;
            }
            return ACHInvoiceResponse;
        }

        #endregion

        #region Pay Invoice By MRDC
        //On this method we get request from projected app for do Invoice payment by MRDC
        public MobileApp.Model.CashReceiptResponse InvoicePaymentByMRDC(MobileApp.Model.InvoiceDetailsRequest invoiceDetailRequest)
        {
            // FrontImage and RearImage are read from MRDCRequest before the try, so a request with
            // a null MRDCRequest throws here, before any log line, to the caller.
            string picture = invoiceDetailRequest.MRDCRequest.FrontImage;
            string signature = invoiceDetailRequest.MRDCRequest.RearImage;
            // Again a reference copy, so nulling the images below strips them from the original
            // request until they are reassigned.
            MobileApp.Model.InvoiceDetailsRequest invoiceDetailRequestClone = invoiceDetailRequest;
            invoiceDetailRequestClone.MRDCRequest.FrontImage = null;
            invoiceDetailRequestClone.MRDCRequest.RearImage = null;



            string nxames = System.Reflection.MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + nxames);
            // The logged JSON carries both image fields as null, keeping the cheque images out of
            // the log.
            WriteLog("InvoicePaymentByMRDC Request : " + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(invoiceDetailRequestClone));

            // Both images must be restored before the business call; missing either would send
            // BLInvoiceDetail a payment request without that image.
            invoiceDetailRequest.MRDCRequest.FrontImage = picture;
            invoiceDetailRequest.MRDCRequest.RearImage = signature;
            MobileApp.Model.CashReceiptResponse CashReceiptResponse = new MobileApp.Model.CashReceiptResponse();
            MobileApp.Business.BLInvoiceDetail blInvoiceDetail = new MobileApp.Business.BLInvoiceDetail();

            try
            {
                if (MobileApp.Utility.TokenHandler.ValidateToken())
                {
                    // Pays the invoice by MRDC through BLInvoiceDetail only when the token is
                    // valid; nothing logs the returned response.
                    CashReceiptResponse = blInvoiceDetail.InvoicePaymentByMRDC(invoiceDetailRequest);
                }
                else
                {
                    CashReceiptResponse.Message = Resource.TokenExpireMessage;
                    CashReceiptResponse.Status = Resource.StatusFailed;
                    CashReceiptResponse.StatusCode = Resource.TokenExpireStatusCode;
                }

            }
            catch (Exception ex)
            {
                WriteLog("InvoicePaymentByMRDC: " + Convert.ToString(ex.InnerException));
                WriteLog("InvoicePaymentByMRDC Exception Message : " + Convert.ToString(ex.Message));
                CashReceiptResponse.Message = ex.Message;
                CashReceiptResponse.Status = Resource.StatusFailed;
                // A caught exception becomes a failed CashReceiptResponse with the exception
                // message and code "04", so the caller always sees a status.
                CashReceiptResponse.StatusCode = "04";
                return CashReceiptResponse;
            }
            return CashReceiptResponse;
        }
        #endregion
        #region Partial Pay Invoice By MRDC
        /// <summary>
        /// Follows the same image-stripping and token-check path as InvoicePaymentByMRDC, but calls
        /// the partial-payment method of BLInvoiceDetail.
        /// </summary>
        public MobileApp.Model.CashReceiptResponse PartialInvoicePaymentByMRDC(MobileApp.Model.InvoiceDetailsRequest invoiceDetailRequest)
        {
            // As above, a null MRDCRequest makes these reads throw before the try block is
            // reached.
            string picture = invoiceDetailRequest.MRDCRequest.FrontImage;
            string signature = invoiceDetailRequest.MRDCRequest.RearImage;
            MobileApp.Model.InvoiceDetailsRequest invoiceDetailRequestClone = invoiceDetailRequest;
            invoiceDetailRequestClone.MRDCRequest.FrontImage = null;
            invoiceDetailRequestClone.MRDCRequest.RearImage = null;

            string nxames = System.Reflection.MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + nxames);
            WriteLog("PartialInvoicePaymentByMRDC Request : " + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(invoiceDetailRequestClone));

            invoiceDetailRequest.MRDCRequest.FrontImage = picture;
            invoiceDetailRequest.MRDCRequest.RearImage = signature;
            MobileApp.Model.CashReceiptResponse CashReceiptResponse = new MobileApp.Model.CashReceiptResponse();
            MobileApp.Business.BLInvoiceDetail blInvoiceDetail = new MobileApp.Business.BLInvoiceDetail();

            try
            {
                if (MobileApp.Utility.TokenHandler.ValidateToken())
                {
                    // The restored request, images included, is what BLInvoiceDetail receives.
                    CashReceiptResponse = blInvoiceDetail.PartialInvoicePaymentByMRDC(invoiceDetailRequest);
                }
                else
                {
                    CashReceiptResponse.Message = Resource.TokenExpireMessage;
                    CashReceiptResponse.Status = Resource.StatusFailed;
                    CashReceiptResponse.StatusCode = Resource.TokenExpireStatusCode;
                }
            }
            catch (Exception ex)
            {
                // This catch only logs. Unlike InvoicePaymentByMRDC, an exception here returns the
                // response with Message, Status and StatusCode unset.
                WriteLog("PartialInvoicePaymentByMRDC: " + Convert.ToString(ex.InnerException));
                WriteLog("PartialInvoicePaymentByMRDC Exception Message : " + Convert.ToString(ex.Message));
            }
            return CashReceiptResponse;
        }
        #endregion



        #region RolePermission
        /// <summary>
        /// Returns role permissions from BLDetail after the token check. Before that, it reads the
        /// "Token" HTTP header from the WCF operation context.
        /// </summary>
        public MobileApp.Model.GetRolePermisionResponse GetRolePermisions(MobileApp.Model.RolePermisionRequest objRolePermisionRequest)
        {
            string nxames = System.Reflection.MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + nxames);
            WriteLog("GetRolePermisions Request : " + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(objRolePermisionRequest));
            MobileApp.Model.GetRolePermisionResponse rolePermisionResponse = new MobileApp.Model.GetRolePermisionResponse();
            MobileApp.Business.BLDetail blDetail = new MobileApp.Business.BLDetail();
            MobileApp.Model.TokenRequest tokenRequest = new MobileApp.Model.TokenRequest();
            // These header reads happen outside the try, so any exception raised while fetching
            // the "httpRequest" property or its headers is not logged by this method's catch.
            System.ServiceModel.Channels.MessageProperties properties = System.ServiceModel.OperationContext.Current.IncomingMessageProperties;
            System.ServiceModel.Channels.HttpRequestMessageProperty request = (System.ServiceModel.Channels.HttpRequestMessageProperty)properties["httpRequest"];
            string token = request.Headers["Token"];
            tokenRequest.Token = Convert.ToString(token);
            tokenRequest.UserName = objRolePermisionRequest.LoggedInUserName;
            try
            {
                if (MobileApp.Utility.TokenHandler.ValidateToken())
                {
                    // Only this line depends on the token check; the header value read above is
                    // not passed to the business call.
                    rolePermisionResponse = blDetail.GetRolePermisions(objRolePermisionRequest);
                }
                else
                {
                    rolePermisionResponse.Message = Resource.TokenExpireMessage;
                    rolePermisionResponse.Status = Resource.StatusFailed;
                    rolePermisionResponse.StatusCode = Resource.TokenExpireStatusCode;
                }
            }
            catch (Exception ex)
            {
                WriteLog("GetRolePermisions: " + Convert.ToString(ex.InnerException));
                WriteLog("GetRolePermisions Exception Message : " + Convert.ToString(ex.Message));
            }
            return rolePermisionResponse;
        }
        /// <summary>
        /// Lists users for a role through BLDetail without calling ValidateToken. The header is
        /// still read first, outside the try.
        /// </summary>
        public MobileApp.Model.RolewiseUserDetailResponse GetRolewiseUserList(string LoggedInUserName, int RoleId, int ParentUserId)
        {
            string nxames = System.Reflection.MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + nxames);
            // Only LoggedInUserName and RoleId are written to the log; ParentUserId is passed to
            // the business layer but not recorded.
            WriteLog("GetRolewiseUserList Request : LoggedInUserName:" + LoggedInUserName + " RoleId:" + RoleId);
            MobileApp.Model.RolewiseUserDetailResponse rolePermisionResponse = new MobileApp.Model.RolewiseUserDetailResponse();
            MobileApp.Business.BLDetail blDetail = new MobileApp.Business.BLDetail();
            MobileApp.Model.TokenRequest tokenRequest = new MobileApp.Model.TokenRequest();
            System.ServiceModel.Channels.MessageProperties properties = System.ServiceModel.OperationContext.Current.IncomingMessageProperties;
            System.ServiceModel.Channels.HttpRequestMessageProperty request = (System.ServiceModel.Channels.HttpRequestMessageProperty)properties["httpRequest"];
            string token = request.Headers["Token"];
            tokenRequest.Token = Convert.ToString(token);
            tokenRequest.UserName = LoggedInUserName;
            try
            {
                // With no token check, every call reaches BLDetail, and exceptions leave the
                // caller an empty response.
                rolePermisionResponse = blDetail.GetRolewiseUserList(LoggedInUserName, RoleId, ParentUserId);
            }
            catch (Exception ex)
            {
                WriteLog("GetRolewiseUserList: " + Convert.ToString(ex.InnerException));
                WriteLog("GetRolewiseUserList Exception Message : " + Convert.ToString(ex.Message));
            }
            return rolePermisionResponse;
        }
        /// <summary>
        /// Updates role permissions through BLDetail behind the token check, following the same
        /// header-reading steps as GetRolePermisions.
        /// </summary>
        public MobileApp.Model.UpdateRolePermissionResponse UpdateRolePermission(MobileApp.Model.AddRolePermissionRequest addRolePermissionRequest)
        {
            string nxames = System.Reflection.MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + nxames);
            // The full permission request is serialized to JSON before anything else, so it is
            // logged even when the token later proves expired.
            WriteLog("UpdateRolePermission Request : " + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(addRolePermissionRequest));
            MobileApp.Model.UpdateRolePermissionResponse rolePermisionResponse = new MobileApp.Model.UpdateRolePermissionResponse();
            MobileApp.Business.BLDetail blDetail = new MobileApp.Business.BLDetail();
            MobileApp.Model.TokenRequest tokenRequest = new MobileApp.Model.TokenRequest();
            System.ServiceModel.Channels.MessageProperties properties = System.ServiceModel.OperationContext.Current.IncomingMessageProperties;
            System.ServiceModel.Channels.HttpRequestMessageProperty request = (System.ServiceModel.Channels.HttpRequestMessageProperty)properties["httpRequest"];
            string token = request.Headers["Token"];
            tokenRequest.Token = Convert.ToString(token);
            tokenRequest.UserName = addRolePermissionRequest.LoggedInUserName;
            try
            {
                if (MobileApp.Utility.TokenHandler.ValidateToken())
                {
                    // The request is passed unchanged; any validation of the permission entries is
                    // left to BLDetail.
                    rolePermisionResponse = blDetail.UpdateRolePermission(addRolePermissionRequest);
                }
                else
                {
                    rolePermisionResponse.Message = Resource.TokenExpireMessage;
                    rolePermisionResponse.Status = Resource.StatusFailed;
                    rolePermisionResponse.StatusCode = Resource.TokenExpireStatusCode;
                }
            }
            catch (Exception ex)
            {
                WriteLog("UpdateRolePermission: " + Convert.ToString(ex.InnerException));
                WriteLog("UpdateRolePermission Exception Message : " + Convert.ToString(ex.Message));
            }
            return rolePermisionResponse;
        }
        #endregion
        #region AddOrder
        /// <summary>
        /// Saves an order through BLInvoiceDetail. It strips the top-level Picture for logging and
        /// restores it afterwards, with the same reference-sharing as the invoice methods.
        /// </summary>
        public MobileApp.Model.CashReceiptResponse SaveOrder(MobileApp.Model.InvoiceDetailsRequest invoiceDetailRequest)
        {
            // Reading Picture before the try means a null request throws to the caller before the
            // start line is logged.
            string picture = invoiceDetailRequest.Picture;
            MobileApp.Model.InvoiceDetailsRequest invoiceDetailRequestClone = invoiceDetailRequest;
            invoiceDetailRequestClone.Picture = null;

            string nxames = System.Reflection.MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + nxames);
            WriteLog("SaveOrder Request : " + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(invoiceDetailRequestClone));
            // The picture is put back before the business object is even built, so the call below
            // sees the request exactly as the client sent it.
            invoiceDetailRequest.Picture = picture;
            MobileApp.Model.CashReceiptResponse CashReceiptResponse = new MobileApp.Model.CashReceiptResponse();
            MobileApp.Business.BLInvoiceDetail blInvoiceDetail = new MobileApp.Business.BLInvoiceDetail();

            try
            {
                if (MobileApp.Utility.TokenHandler.ValidateToken())
                {
                    CashReceiptResponse = blInvoiceDetail.SaveOrder(invoiceDetailRequest);
                }
                else
                {
                    CashReceiptResponse.Message = Resource.TokenExpireMessage;
                    CashReceiptResponse.Status = Resource.StatusFailed;
                    CashReceiptResponse.StatusCode = Resource.TokenExpireStatusCode;
                }
                // Placed after the if/else, this logs the response on both branches, so
                // expired-token replies are recorded as well as successful saves.
                WriteLog("SaveOrder Response: " + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(CashReceiptResponse));


            }
            catch (Exception ex)
            {
                WriteLog("SaveOrder: " + Convert.ToString(ex.InnerException));
                WriteLog("SaveOrder Exception Message : " + Convert.ToString(ex.Message));
                CashReceiptResponse.Message = ex.Message;
                CashReceiptResponse.Status = Resource.StatusFailed;
                // Failures return the exception message with a failed status and code "04" rather
                // than an empty response.
                CashReceiptResponse.StatusCode = "04";
                return CashReceiptResponse;
            }
            return CashReceiptResponse;
        }

        /// <summary>
        /// Saves table order details through BLInvoiceDetail, again hiding Picture only for the
        /// request log line.
        /// </summary>
        public MobileApp.Model.SaveTableOrderDetailsResponse SaveTableOrderDetails(MobileApp.Model.SaveTableOrderDetailsRequest invoiceDetailRequest)
        {
            string picture = invoiceDetailRequest.Picture;
            MobileApp.Model.SaveTableOrderDetailsRequest invoiceDetailRequestClone = invoiceDetailRequest;
            // Shares the object with the request, so the picture is absent from the request until
            // it is reassigned.
            invoiceDetailRequestClone.Picture = null;

            string nxames = System.Reflection.MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + nxames);
            WriteLog("SaveTableOrderDetails Request : " + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(invoiceDetailRequestClone));
            invoiceDetailRequest.Picture = picture;
            MobileApp.Model.SaveTableOrderDetailsResponse saveTableOrderDetailsResponse = new MobileApp.Model.SaveTableOrderDetailsResponse();
            MobileApp.Business.BLInvoiceDetail blInvoiceDetail = new MobileApp.Business.BLInvoiceDetail();

            try
            {
                if (MobileApp.Utility.TokenHandler.ValidateToken())
                {
                    saveTableOrderDetailsResponse = blInvoiceDetail.SaveTableOrderDetails(invoiceDetailRequest);
                }
                else
                {
                    saveTableOrderDetailsResponse.Message = Resource.TokenExpireMessage;
                    saveTableOrderDetailsResponse.Status = Resource.StatusFailed;
                    saveTableOrderDetailsResponse.StatusCode = Resource.TokenExpireStatusCode;
                }
                // As in SaveOrder, the response is logged whichever token branch ran.
                WriteLog("SaveTableOrderDetails Response: " + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(saveTableOrderDetailsResponse));


            }
            catch (Exception ex)
            {
                WriteLog("SaveTableOrderDetails: " + Convert.ToString(ex.InnerException));
                WriteLog("SaveTableOrderDetails Exception Message : " + Convert.ToString(ex.Message));
                saveTableOrderDetailsResponse.Message = ex.Message;
                saveTableOrderDetailsResponse.Status = Resource.StatusFailed;
                saveTableOrderDetailsResponse.StatusCode = "04";
                return saveTableOrderDetailsResponse;
            }
            return saveTableOrderDetailsResponse;
        }

        /// <summary>
        /// Returns the list of saved orders from BLInvoiceDetail behind the token check. Here the
        /// business object is created inside the try, so its constructor's exceptions are caught.
        /// </summary>
        public MobileApp.Model.CashSaleListResponse GetSaveOrderList(MobileApp.Model.CashSaleRequest cashSaleRequest)
        {
            string nxames = System.Reflection.MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + nxames);
            WriteLog("GetSaveOrderList Request: " + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(cashSaleRequest));
            MobileApp.Model.CashSaleListResponse CashSaleListResponse = new MobileApp.Model.CashSaleListResponse();
            try
            {
                MobileApp.Business.BLInvoiceDetail blInvoiceDetail = new MobileApp.Business.BLInvoiceDetail();
                if (MobileApp.Utility.TokenHandler.ValidateToken())
                {
                    CashSaleListResponse = blInvoiceDetail.GetSaveOrderList(cashSaleRequest);
                }
                else
                {
                    CashSaleListResponse.Message = Resource.TokenExpireMessage;
                    CashSaleListResponse.Status = Resource.StatusFailed;
                    CashSaleListResponse.StatusCode = Resource.TokenExpireStatusCode;
                }
                // The list response is serialized in full for the log, including the expired-token
                // reply.
                WriteLog("GetSaveOrderList Response: " + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(CashSaleListResponse));
            }
            catch (Exception ex)
            {
                WriteLog("GetSaveOrderList : " + Convert.ToString(ex.InnerException));
                WriteLog("GetSaveOrderList Exception Message : " + Convert.ToString(ex.Message));
                CashSaleListResponse.Message = ex.Message;
                CashSaleListResponse.Status = Resource.StatusFailed;
                // On failure the caller gets the exception message with code "04" instead of a
                // partial list.
                CashSaleListResponse.StatusCode = "04";
                return CashSaleListResponse;
            }
            return CashSaleListResponse;
        }

        /// <summary>
        /// Updates a tip adjustment through BLDetail behind the token check. Its request log line
        /// carries the label "GetSaveOrderList Request", so log searches for this method should use
        /// that text or the start line.
        /// </summary>
        public MobileApp.Model.TipAdjustmentResponse UpdateTipAdjustment(MobileApp.Model.TipAdjustmentRequest tipAdjustmentRequest)
        {
            string nxames = System.Reflection.MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + nxames);
            WriteLog("GetSaveOrderList Request: " + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(tipAdjustmentRequest));
            MobileApp.Model.TipAdjustmentResponse updateTipAdjustmentResponse = new MobileApp.Model.TipAdjustmentResponse();
            MobileApp.Business.BLDetail blDetail = new MobileApp.Business.BLDetail();
            try
            {
                if (MobileApp.Utility.TokenHandler.ValidateToken())
                {
                    // The business layer's reply is returned without a response log line.
                    updateTipAdjustmentResponse = blDetail.UpdateTipAdjustment(tipAdjustmentRequest);
                }
                else
                {
                    updateTipAdjustmentResponse.Message = Resource.TokenExpireMessage;
                    updateTipAdjustmentResponse.Status = Resource.StatusFailed;
                    updateTipAdjustmentResponse.StatusCode = Resource.TokenExpireStatusCode;
                }
            }
            catch (Exception ex)
            {
                // Concatenating the exception itself logs its ToString output, which includes the
                // type, message, stack trace and any inner exceptions in one entry.
                WriteLog("Update Tip Adjustment: " + ex);
                updateTipAdjustmentResponse.Message = ex.Message;
                updateTipAdjustmentResponse.Status = Resource.StatusFailed;
                updateTipAdjustmentResponse.StatusCode = "04";
                return updateTipAdjustmentResponse;
            }
            return updateTipAdjustmentResponse;
        }

        #endregion
        #region TransactionStatusSendMessage
        /// <summary>
        /// Sends an email and a text message through the Twilio message service layer, passing all
        /// seven arguments through unchanged and without a token check.
        /// </summary>
        public TwilioMessageServices.Model.DataResponse SendEmailandMessage(TwilioMessageServices.Model.MessageDetailsrequest MessageDetails, string message, string URLMobileInvoice, TwilioMessageServices.Model.TwilioEmailRequest email, string encodedInvoiceNumber, string language, int userId)
        {
            string nxames = System.Reflection.MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + nxames);
            // MessageDetails is dereferenced here, outside the try, so a null MessageDetails
            // throws to the caller. URLMobileInvoice, email and language are not logged.
            WriteLog("SendEmailandMessage Request:MobileNumber" + MessageDetails.CustomerMobileNumber + "Email:" + MessageDetails.CustomerEmailId + "message" + message + "UserId" + userId + "InvoiceNumber" + encodedInvoiceNumber);
            TwilioMessageServices.Model.DataResponse Response = new TwilioMessageServices.Model.DataResponse();
            try
            {
                TwilioMessageServices.BusinessLayer.SendMessageDetail blSendMessageDetail = new TwilioMessageServices.BusinessLayer.SendMessageDetail();

                // SendMessageDetail decides which channels actually send; this method only relays
                // its DataResponse.
                Response = blSendMessageDetail.SendEmailandMessage(MessageDetails, message, URLMobileInvoice, email, encodedInvoiceNumber, language, userId);
                WriteLog("SendEmailandMessage Response: " + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(Response));
            }
            catch (Exception ex)
            {
                WriteLog("SendEmailandMessage : " + Convert.ToString(ex.InnerException));
                WriteLog("SendEmailandMessage Exception Message : " + Convert.ToString(ex.Message));
            }
            // After a caught exception, the caller gets an empty DataResponse, since the catch
            // only logs.
            return Response;
        }
        #endregion
        #region UpdateBatchClose ProfitStar
        /// <summary>
        /// Closes a batch through ACHProfitStar's BLDetails with no token check. Its response and
        /// error log lines reuse the "MRDCProfitStar Transaction" label.
        /// </summary>
        public ACHProfitStar.ModelAch.UpdateBatchCloseResponse UpdateBatchClose(ACHProfitStar.ModelAch.UpdateBatchCloseRequest objMRDCRequest)
        {
            string nxames = System.Reflection.MethodBase.GetCurrentMethod().Name;
            WriteLog("UpdateBatchClose Transaction Request: " + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(objMRDCRequest));
            WriteLog("start function " + nxames);
            ACHProfitStar.ModelAch.UpdateBatchCloseResponse objUpdateBatchCloseResponse = new ACHProfitStar.ModelAch.UpdateBatchCloseResponse();
            try
            {
                ACHProfitStar.BAL.BLDetails blDetails = new ACHProfitStar.BAL.BLDetails();
                // The request object is passed on unchanged even though its parameter name is
                // objMRDCRequest; the type is UpdateBatchCloseRequest.
                objUpdateBatchCloseResponse = blDetails.UpdateBatchClose(objMRDCRequest);
                WriteLog("MRDCProfitStar Transaction Response: " + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(objUpdateBatchCloseResponse));
            }
            catch (Exception ex)
            {
                WriteLog("MRDCProfitStar Transaction : " + Convert.ToString(ex.InnerException));
                WriteLog("MRDCProfitStar Transaction Exception Message : " + Convert.ToString(ex.Message));
            }
            return objUpdateBatchCloseResponse;
        }
        #endregion
        #region GetBatch ProfitStar
        /// <summary>
        /// Fetches batches through the BLDetails method named GetBatch; the service-facing name
        /// GetBatchList differs from it.
        /// </summary>
        public ACHProfitStar.ModelAch.GetBatchResponse GetBatchList(ACHProfitStar.ModelAch.GetBatchRequest objGetBatchRequest)
        {
            string nxames = System.Reflection.MethodBase.GetCurrentMethod().Name;
            WriteLog("GetBatchList Transaction Request: " + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(objGetBatchRequest));
            WriteLog("start function " + nxames);
            ACHProfitStar.ModelAch.GetBatchResponse objGetBatchResponse = new ACHProfitStar.ModelAch.GetBatchResponse();
            try
            {
                ACHProfitStar.BAL.BLDetails blDetails = new ACHProfitStar.BAL.BLDetails();
                objGetBatchResponse = blDetails.GetBatch(objGetBatchRequest);
                // This response line also carries the MRDCProfitStar label, so it cannot be told
                // apart from MRDCProfitStar's lines by label alone.
                WriteLog("MRDCProfitStar Transaction Response: " + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(objGetBatchResponse));
            }
            catch (Exception ex)
            {
                WriteLog("MRDCProfitStar Transaction : " + Convert.ToString(ex.InnerException));
                WriteLog("MRDCProfitStar Transaction Exception Message : " + Convert.ToString(ex.Message));
            }
            return objGetBatchResponse;
        }
        #endregion
        #region TransactionStatusSendMessage
        /// <summary>
        /// Sends a WhatsApp message through SendMessageDetail and returns its plain string result.
        /// The result is an empty string if the call throws.
        /// </summary>
        public string SendWhatsapp(TwilioMessageServices.Model.WhatsappRequest whatsappRequest)
        {
            string nxames = System.Reflection.MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + nxames);
            // whatsappRequest is read outside the try, so a null request throws before the start
            // line's successor is written.
            WriteLog("SendWhatsapp Request:MobileNumber" + whatsappRequest.ContactNumber + "ApplicationName:" +whatsappRequest.ApplicationName);
            string sendResponse = string.Empty;
            try
            {
                TwilioMessageServices.BusinessLayer.SendMessageDetail blSendMessageDetail = new TwilioMessageServices.BusinessLayer.SendMessageDetail();

                sendResponse = blSendMessageDetail.SendWhatsapp(whatsappRequest);
                // Serializing a string with JavaScriptSerializer produces it as a quoted JSON
                // string, so the logged value appears in quotes.
                WriteLog("SendWhatsapp Response: " + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(sendResponse));
            }
            catch (Exception ex)
            {
                WriteLog("SendWhatsapp : " + Convert.ToString(ex.InnerException));
                WriteLog("SendWhatsapp Exception Message : " + Convert.ToString(ex.Message));
            }
            return sendResponse;
        }
        #endregion
        #region GetItems From ProfitStar
        /// <summary>
        /// Retrieves items from ACHProfitStar's BLDetails with no token check, logging the request
        /// before the start line as the other ProfitStar operations do.
        /// </summary>
        public ACHProfitStar.ModelAch.GetItemsResponse GetItems(ACHProfitStar.ModelAch.GetItemsRequest objGetItemRequest)
        {
            string nxames = System.Reflection.MethodBase.GetCurrentMethod().Name;
            WriteLog("GetItems Transaction Request: " + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(objGetItemRequest));
            WriteLog("start function " + nxames);
            ACHProfitStar.ModelAch.GetItemsResponse objGetItemResponse = new ACHProfitStar.ModelAch.GetItemsResponse();
            try
            {
                ACHProfitStar.BAL.BLDetails blDetails = new ACHProfitStar.BAL.BLDetails();
                objGetItemResponse = blDetails.GetItems(objGetItemRequest);
                WriteLog("MRDCProfitStar GetItems Transaction Response: " + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(objGetItemResponse));
            }
            catch (Exception ex)
            {
                WriteLog("MRDCProfitStar GetItems Transaction : " + Convert.ToString(ex.InnerException));
                WriteLog("MRDCProfitStar GetItems Transaction Exception Message : " + Convert.ToString(ex.Message));
            }
            // An exception from GetItems leaves the caller an empty GetItemsResponse, because this
            // catch only logs.
            return objGetItemResponse;
        }
        #endregion
    }
}
