/*
 * Exposes service operations that each pass a request to a newly built business-layer object and
 * hand its result back to the caller. Most operations share one shape: log the request as JSON,
 * create an empty response, call the business object inside a try, log the response, and on any
 * exception log the inner exception and message and return the empty response instead of throwing.
 * A few operations have no try or logging, so their exceptions reach the caller. Across calls, the
 * class shares only the static logging settings and a per-instance handler.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.Configuration;
using System.Xml.Serialization;
using System.Reflection;
using System.Web.Script.Serialization;

namespace ElvaDor
{
    public partial class ParadigmGateway : IParadigmGateway
    {
        /// <summary>
        /// Static, so one lock object is shared by every instance of the gateway on every thread.
        /// </summary>
        static object objcetlock = new object();
        /// <summary>
        /// Read once, when the type is first initialized. A missing setting converts to false. A
        /// value other than true or false makes Convert.ToBoolean throw, which surfaces as a
        /// TypeInitializationException on first use of the class.
        /// </summary>
        static bool IsLogEnabled = Convert.ToBoolean(ConfigurationManager.AppSettings["IsTraceEnabled"]);
        /// <summary>
        /// Also read once at type initialization; null when the setting is absent.
        /// </summary>
        static string LogDirectory = ConfigurationManager.AppSettings["LogDirectory"];

        /// <summary>
        /// Instance field, so each service instance builds its own GlobalHandler; in this part it
        /// is used only by GenerateJWTToken.
        /// </summary>
        AdditionalAPI.Model.IHandler _handler = new AdditionalAPI.Model.GlobalHandler();

        /// <summary>
        /// Forwards a customer-profile request to BLAddDetails and returns its response. If the
        /// business layer throws, the caller gets the default-constructed response with no error
        /// signal; the failure shows only in the log lines.
        /// </summary>
        public AdditionalAPI.Model.CreateCustomerProfileResponse AddMultipleCOFAndAOH(AdditionalAPI.CreateCustomerProfileRequest ObjcreateCustProfileRequest)
        {
            // Taken by reflection and used only for the "start function" log line.
            string functionName = MethodBase.GetCurrentMethod().Name;
            WriteLog("AddMultipleCOFAndAOH Request: " + new JavaScriptSerializer().Serialize(ObjcreateCustProfileRequest));
            WriteLog("start function " + functionName);

            // Created before the try so a throwing business call still leaves a non-null response
            // to return.
            AdditionalAPI.Model.CreateCustomerProfileResponse objcustomerProfileResponse = new AdditionalAPI.Model.CreateCustomerProfileResponse();
            try
            {
                // Built fresh per call, so no business-layer state carries over between requests.
                AdditionalAPI.BAL.BLAddDetails objBLAddDetails = new AdditionalAPI.BAL.BLAddDetails();
                objcustomerProfileResponse = objBLAddDetails.AddMultipleCOFAndAOH(ObjcreateCustProfileRequest);
                WriteLog("AddMultipleCOFAndAOH Response: " + new JavaScriptSerializer().Serialize(objcustomerProfileResponse));
            }
            catch (Exception ex)
            {
                // Convert.ToString turns a null InnerException into an empty string, so an
                // exception without an inner cause logs an empty detail here, and the real text
                // appears only in the message line.
                WriteLog("AddMultipleCOFAndAOH Profile : " + Convert.ToString(ex.InnerException));
                WriteLog("Add Multiple COF And AOH Message : " + Convert.ToString(ex.Message));
            }
            return objcustomerProfileResponse;
        }

        /// <summary>
        /// Same flow as AddMultipleCOFAndAOH for a profile lookup; on failure an empty
        /// GetCustomerProfileResponse is returned.
        /// </summary>
        public AdditionalAPI.Model.GetCustomerProfileResponse GetCustomerDetail(AdditionalAPI.Model.GetCustomerProfileRequest ObjGetCustomerProfileRequest)
        {
            string functionName = MethodBase.GetCurrentMethod().Name;
            WriteLog("GetCustomerDetail Request: " + new JavaScriptSerializer().Serialize(ObjGetCustomerProfileRequest));
            WriteLog("start function " + functionName);

            AdditionalAPI.Model.GetCustomerProfileResponse objcustomerProfileResponse = new AdditionalAPI.Model.GetCustomerProfileResponse();
            try
            {
                AdditionalAPI.BAL.BLAddDetails objBLAddDetails = new AdditionalAPI.BAL.BLAddDetails();
                objcustomerProfileResponse = objBLAddDetails.GetCustomerDetail(ObjGetCustomerProfileRequest);
                WriteLog("GetCustomerDetail Response: " + new JavaScriptSerializer().Serialize(objcustomerProfileResponse));
            }
            catch (Exception ex)
            {
                WriteLog("GetCustomerDetail Profile : " + Convert.ToString(ex.InnerException));
                WriteLog("GetCustomerDetail Message : " + Convert.ToString(ex.Message));
            }
            return objcustomerProfileResponse;
        }

        /// <summary>
        /// Same flow for saving recurring details; on failure the empty EcommTransResponse created
        /// below is returned.
        /// </summary>
        public AdditionalAPI.Model.EcommTransResponse SaveRecurringDetail(AdditionalAPI.Model.EcommTransRequest ObjEcommTransRequest)
        {
            string functionName = MethodBase.GetCurrentMethod().Name;
            WriteLog("SaveRecurringDetail Request: " + new JavaScriptSerializer().Serialize(ObjEcommTransRequest));
            WriteLog("start function " + functionName);

            AdditionalAPI.Model.EcommTransResponse objEcommTransResponse = new AdditionalAPI.Model.EcommTransResponse();
            try
            {
                AdditionalAPI.BAL.BLAddDetails objBLAddDetails = new AdditionalAPI.BAL.BLAddDetails();

                objEcommTransResponse = objBLAddDetails.SaveRecurringDetail(ObjEcommTransRequest);
                WriteLog("SaveRecurringDetail Response: " + new JavaScriptSerializer().Serialize(objEcommTransResponse));
            }
            catch (Exception ex)
            {
                WriteLog("SaveRecurringDetail Profile : " + Convert.ToString(ex.InnerException));
                WriteLog("Save Recurring Detail Message : " + Convert.ToString(ex.Message));
            }
            return objEcommTransResponse;
        }
        /// <summary>
        /// Takes and returns raw strings rather than model objects. On failure it returns the fixed
        /// decline string instead of an empty value, so the caller still gets a reply in the
        /// R00/R01/R02 form. Logging also sits inside the try, so a logging failure there produces
        /// the decline reply too.
        /// </summary>
        public string GiftCardRedemptionTransaction(string Request)
        {
            string response = string.Empty;
            try
            {
                string functionName = MethodBase.GetCurrentMethod().Name;

                WriteLog("start function " + functionName);
                // Serializing a plain string with JavaScriptSerializer produces a JSON string
                // literal, so a request a"b is logged as "a\"b" with quotes and escapes added.
                WriteLog("GiftCardRedemptionTransaction Request : " + new JavaScriptSerializer().Serialize(Request));
                GiftCardTransaction.Business.GiftCardHandleRequest ObjGiftCardHandleRequest = new GiftCardTransaction.Business.GiftCardHandleRequest();

                // The reply is the string form of whatever ProcessRequest returns; nothing here
                // parses or checks it.
                response = Convert.ToString(ObjGiftCardHandleRequest.ProcessRequest(Request));
            }
            catch (Exception ex)
            {
                // Writes a timestamp entry ahead of the exception details.
                WriteLog(DateTime.Now.ToString());

                WriteLog("GiftCardRedemptionTransaction Inner Exception : " + Convert.ToString(ex.InnerException));
                WriteLog("GiftCardRedemptionTransaction Exception Message : " + Convert.ToString(ex.Message));
                // Replaces any partial result with the decline reply.
                response = WCFStaticValue.TransactionDeclinedByGateway;
            }
            // Runs after both the success and the failure path, so the reply sent back and an end
            // marker are logged either way.
            WriteLog("Response : " + response);
            WriteLog("End function " + MethodBase.GetCurrentMethod().Name);
            return response;
        }

        /// <summary>
        /// Same flow as the other BLAddDetails operations; on failure an empty
        /// GetTransactionListingResponse is returned.
        /// </summary>
        public AdditionalAPI.Model.GetTransactionListingResponse GetTransactionListing(AdditionalAPI.Model.GetTransactionListingRequest ObjGetTransactionListingRequest)
        {
            string functionName = MethodBase.GetCurrentMethod().Name;

            WriteLog("GetTransactionListing Request: " + new JavaScriptSerializer().Serialize(ObjGetTransactionListingRequest));
            WriteLog("start function " + functionName);

           AdditionalAPI.Model.GetTransactionListingResponse objGetTransactionListing = new AdditionalAPI.Model.GetTransactionListingResponse();
            try
            {
                AdditionalAPI.BAL.BLAddDetails objBLAddDetails = new AdditionalAPI.BAL.BLAddDetails();

                objGetTransactionListing = objBLAddDetails.GetTransactionListing(ObjGetTransactionListingRequest);
                WriteLog("GetTransactionListing Response: " + new JavaScriptSerializer().Serialize(objGetTransactionListing));
            }
            catch (Exception ex)
            {
                WriteLog("GetTransactionListing Profile : " + Convert.ToString(ex.InnerException));
                WriteLog("GetTransactionListing Message : " + Convert.ToString(ex.Message));
            }
            return objGetTransactionListing;
        }

        /// <summary>
        /// Has no try or logging, so an exception from the handler propagates to the caller. The
        /// three JWT settings are read on every call; a missing setting is passed to the handler as
        /// null.
        /// </summary>
        public AdditionalAPI.Model.TokenJWTResponse GenerateJWTToken()
        {

            // This instance is always replaced by the handler's return value.
            AdditionalAPI.Model.TokenJWTResponse json = new AdditionalAPI.Model.TokenJWTResponse();
            string apikey = ConfigurationManager.AppSettings["JWTapiKey"];
            string apiidentifier = ConfigurationManager.AppSettings["JWTapiIdentifier"];
            string orgid = ConfigurationManager.AppSettings["JWTorgUnitId"];
            // Passed by ref, so the handler may fill or replace it. It is dropped after the call;
            // only the returned TokenJWTResponse reaches the caller.
            AdditionalAPI.Model.CyberSource objCyberSource = new AdditionalAPI.Model.CyberSource();

            json = _handler.JWTToken(ref objCyberSource, apikey, apiidentifier, orgid);
            return json;
        }

        /// <summary>
        /// Same flow for a 3-D Secure validation request, passed to BLAddDetails unchanged; on
        /// failure an empty Ecomm3DSecureTransResponse is returned.
        /// </summary>
        public AdditionalAPI.Model.Ecomm3DSecureTransResponse Paymentvalidate(AdditionalAPI.Model.Ecomm3DSecureTransRequest model)
        {
            string functionName = MethodBase.GetCurrentMethod().Name;

            WriteLog("Paymentvalidate Request: " + new JavaScriptSerializer().Serialize(model));
            WriteLog("start function " + functionName);

            AdditionalAPI.Model.Ecomm3DSecureTransResponse objValidatePaymentResponse = new AdditionalAPI.Model.Ecomm3DSecureTransResponse();
            try
            {
                AdditionalAPI.BAL.BLAddDetails objBLAddDetails = new AdditionalAPI.BAL.BLAddDetails();

                objValidatePaymentResponse = objBLAddDetails.Paymentvalidate(model);
                WriteLog("Paymentvalidate Response: " + new JavaScriptSerializer().Serialize(objValidatePaymentResponse));
            }
            catch (Exception ex)
            {
                WriteLog("Paymentvalidate Profile : " + Convert.ToString(ex.InnerException));
                WriteLog("Paymentvalidate Message : " + Convert.ToString(ex.Message));
            }
            return objValidatePaymentResponse;
        }

        /// <summary>
        /// Uses the MobileApp BLDetail layer instead of BLAddDetails. The variable named token
        /// holds an ATHDataResponse, which stays empty if the call throws.
        /// </summary>
        public MobileApp.Model.ATHDataResponse GetATHData(MobileApp.Model.ATHDataRequest request)
        {
            string functionName = MethodBase.GetCurrentMethod().Name;
            WriteLog("GetATHData Request: " + new JavaScriptSerializer().Serialize(request));
            WriteLog("start function " + functionName);

            MobileApp.Model.ATHDataResponse token = new MobileApp.Model.ATHDataResponse();
            try
            {

                MobileApp.Business.BLDetail objBLDetail = new MobileApp.Business.BLDetail();
                token = objBLDetail.GetATHData(request);
                WriteLog("GetATHData Response : " + new JavaScriptSerializer().Serialize(token));
            }
            catch (Exception ex)
            {
                WriteLog("GetATHData Exception  : " + Convert.ToString(ex.InnerException));
                WriteLog("GetATHData Exception Message : " + Convert.ToString(ex.Message));
            }
            return token;

        }

        /// <summary>
        /// Both objects are built before the try, so a failing constructor propagates to the
        /// caller. Log entries use the "Close Ticket only" label rather than the method name.
        /// </summary>
        public DraviVex.Models.CloseTalriVikResponse CloseTalriVik(DraviVex.Models.CloseTalriVikRequest closeRequest)
        {
            DraviVex.Models.CloseTalriVikResponse closeTalriVikResponse = new DraviVex.Models.CloseTalriVikResponse();
            DraviVex.BusinessLayer.BLIxdaraDetail objBLIxdaraDetail = new DraviVex.BusinessLayer.BLIxdaraDetail();
            string functionName = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + functionName);
            WriteLog(" Close Ticket only request : " + new JavaScriptSerializer().Serialize(closeRequest));
            try
            {
                closeTalriVikResponse = objBLIxdaraDetail.CloseTalriVik(closeRequest);
                 WriteLog(" Close Ticket only response : " +new JavaScriptSerializer().Serialize(closeTalriVikResponse));
            }
            catch (Exception ex)
            {
                // Puts the exception type, message, stack trace and inner exception into one
                // entry, each on its own line, unlike the two separate entries used elsewhere.
                WriteLog("CloseTalriVik Exception: " + Convert.ToString(Environment.NewLine + ex.GetType().FullName + Environment.NewLine + ex.Message.ToString() + Environment.NewLine + ex.StackTrace + Environment.NewLine + ex.InnerException));
            }
            return closeTalriVikResponse;
        }

        /// <summary>
        /// Has no try or logging, so exceptions from GetReauthorizationDeuDay propagate. The result
        /// is prefixed with a label: a returned value X gives "Due date To Reauthorize  : X", with
        /// two spaces before the colon, and a null result gives the label alone.
        /// </summary>
        public string GetReauthorizationDay(EMVTalrivik.Business.GetReauthorizationDayRequest getReauthorizationDayRequest)
        {
            string deuDay = string.Empty;
            string returnMessage = string.Empty;

            EMVTalrivik.Business.GetReauthorizationDay objGetReauthorizationDay = new EMVTalrivik.Business.GetReauthorizationDay();

            deuDay = objGetReauthorizationDay.GetReauthorizationDeuDay(getReauthorizationDayRequest);

            returnMessage = deuDay;

            return "Due date To Reauthorize  : " + returnMessage;

        }

        public EMVTalrivik.Business.TotalAmountTicketResponse CalculateTotalTalriVik(EMVTalrivik.Business.SplitPaymentTicketRequest objsplitRequest)
        {
            EMVTalrivik.Business.TotalAmountTicketResponse tmresponse = new EMVTalrivik.Business.TotalAmountTicketResponse();
            EMVTalrivik.Business.PartialPaymentTalriVik partialPaymentTalriVik = new EMVTalrivik.Business.PartialPaymentTalriVik();

            // Overwrites any caller-supplied UserId using the merchant and terminal ids and the
            // literal "TalriVik", which is the same value as WCFStaticValue.TalriVik. The call
            // sits outside the try, so its failures propagate.
            objsplitRequest.UserId = GetUserID(objsplitRequest.MerchantId, objsplitRequest.TerminalId, "TalriVik");

            // The request is concatenated directly rather than serialized, so the log shows
            // whatever its ToString returns.
            WriteLog("Calculate Total for TalriVik : " + objsplitRequest);
            try
            {
                tmresponse = partialPaymentTalriVik.CalculateTotalAmountTalriVik(objsplitRequest);
            }
            catch (Exception ex)
            {

                // Only the inner exception is logged, so an exception without an inner cause
                // leaves an entry ending at the colon. The empty TotalAmountTicketResponse is then
                // returned.
                WriteLog("Calculate Total Amount for TalriVik:" + Convert.ToString(ex.InnerException));
            }
            return tmresponse;
        }

        /// <summary>
        /// Same BLDetail flow for the server batch report; on failure an empty BatchReportResponse
        /// is returned.
        /// </summary>
        public MobileApp.Model.BatchReportResponse GetServerReport(MobileApp.Model.BatchReportRequest request)
        {
            string functionName = MethodBase.GetCurrentMethod().Name;
            WriteLog("GetServerReport Request: " + new JavaScriptSerializer().Serialize(request));
            WriteLog("start function " + functionName);

            MobileApp.Model.BatchReportResponse token = new MobileApp.Model.BatchReportResponse();
            try
            {

                MobileApp.Business.BLDetail objBLDetail = new MobileApp.Business.BLDetail();
                token = objBLDetail.GetServerReport(request);
                WriteLog("GetServerReport Response : " + new JavaScriptSerializer().Serialize(token));
            }
            catch (Exception ex)
            {
                WriteLog("GetServerReport Exception  : " + Convert.ToString(ex.InnerException));
                WriteLog("GetServerReport Exception Message : " + Convert.ToString(ex.Message));
            }
            return token;

        }

        /// <summary>
        /// Takes the same request type as GetServerReport, but logs under the label
        /// "GetDetailReport" rather than the method name.
        /// </summary>
        public MobileApp.Model.BatchDetailResponse GetBatchDetailReport(MobileApp.Model.BatchReportRequest request)
        {
            string functionName = MethodBase.GetCurrentMethod().Name;
            WriteLog("GetDetailReport Request: " + new JavaScriptSerializer().Serialize(request));
            WriteLog("start function " + functionName);

            MobileApp.Model.BatchDetailResponse token = new MobileApp.Model.BatchDetailResponse();
            try
            {

                MobileApp.Business.BLDetail objBLDetail = new MobileApp.Business.BLDetail();
                token = objBLDetail.GetBatchDetailReport(request);
                WriteLog("GetDetailReport Response : " + new JavaScriptSerializer().Serialize(token));
            }
            catch (Exception ex)
            {
                WriteLog("GetDetailReport Exception  : " + Convert.ToString(ex.InnerException));
                WriteLog("GetDetailReport Exception Message : " + Convert.ToString(ex.Message));
            }
            return token;

        }

        /// <summary>
        /// Uses the VisaAcceptanceCloud business layer; entries are labelled "Create Get Merchant
        /// VAC Data", and on failure an empty CreateMerchantProfileResponse is returned.
        /// </summary>
        public VisaAcceptanceCloud.Model.CreateMerchantProfileResponse GetMerchantVACData(VisaAcceptanceCloud.Model.VisaAcceptanceCloudRequest ObjMerchantProfileRequest)
        {
            string functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            WriteLog("Create Get Merchant VAC Data Request: " + new JavaScriptSerializer().Serialize(ObjMerchantProfileRequest));
            WriteLog("start function " + functionName);

            VisaAcceptanceCloud.Model.CreateMerchantProfileResponse merchantProfileResponse = new VisaAcceptanceCloud.Model.CreateMerchantProfileResponse();
            try
            {
                VisaAcceptanceCloud.BAL.BLaddVisaAcceptanceDetail objBLVac = new VisaAcceptanceCloud.BAL.BLaddVisaAcceptanceDetail();
                merchantProfileResponse = objBLVac.GetMerchantVACData(ObjMerchantProfileRequest);
                WriteLog("Create Get Merchant VAC Data Response: " + new JavaScriptSerializer().Serialize(merchantProfileResponse));
            }
            catch (Exception ex)
            {
                WriteLog("Create Get Merchant VAC Data : " + Convert.ToString(ex.InnerException));
                WriteLog("Create Get Merchant VAC Data Message : " + Convert.ToString(ex.Message));
            }

            return merchantProfileResponse;
        }

        /// <summary>
        /// Same VisaAcceptanceCloud flow for device enrollment; on failure an empty
        /// VACDeviceEnrollmentResponse is returned.
        /// </summary>
        public VisaAcceptanceCloud.Model.VACDeviceEnrollmentResponse VACDeviceEnrollment(VisaAcceptanceCloud.Model.VACDeviceEnrollmentRequest ObjVACDeviceEnrollmentRequest)
        {

            string functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            WriteLog("Create VAC Device Enrollment Request: " + new JavaScriptSerializer().Serialize(ObjVACDeviceEnrollmentRequest));
            WriteLog("start function " + functionName);

            VisaAcceptanceCloud.Model.VACDeviceEnrollmentResponse VACDeviceEnrollmentResponse = new VisaAcceptanceCloud.Model.VACDeviceEnrollmentResponse();
            try
            {
                VisaAcceptanceCloud.BAL.BLaddVisaAcceptanceDetail objBLVac = new VisaAcceptanceCloud.BAL.BLaddVisaAcceptanceDetail();
                VACDeviceEnrollmentResponse = objBLVac.VACDeviceEnrollment(ObjVACDeviceEnrollmentRequest);
                WriteLog("Create VAC Device Enrollment Data Response: " + new JavaScriptSerializer().Serialize(VACDeviceEnrollmentResponse));
            }
            catch (Exception ex)
            {
                WriteLog("Create VAC Device Enrollment Data : " + Convert.ToString(ex.InnerException));
                WriteLog("Create VAC Device Enrollment Data Message : " + Convert.ToString(ex.Message));
            }

            return VACDeviceEnrollmentResponse;
        }

        /// <summary>
        /// Logs under the label "GetTableOrderDetails", which UpdateGetTenderReport also uses.
        /// Entries from the two can be told apart only by the "start function" line written before
        /// them.
        /// </summary>
        public MobileApp.Model.GetTenderTypeResponse GetTenderReport(MobileApp.Model.GetTenderTypeRequest request)
        {
            string functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + functionName);

            WriteLog("GetTableOrderDetails Request:" + new JavaScriptSerializer().Serialize(request));

            MobileApp.Model.GetTenderTypeResponse token = new MobileApp.Model.GetTenderTypeResponse();
            try
            {

                MobileApp.Business.BLDetail objBLDetail = new MobileApp.Business.BLDetail();
                token = objBLDetail.GetTenderReport(request);
                WriteLog("GetTableOrderDetails Response : " + new JavaScriptSerializer().Serialize(token));
            }
            catch (Exception ex)
            {
                WriteLog("GetTableOrderDetails: " + Convert.ToString(ex.InnerException));
                WriteLog("GetTableOrderDetails Exception Message : " + Convert.ToString(ex.Message));
            }
            return token;

        }
        /// <summary>
        /// Takes an update request but returns the same GetTenderTypeResponse type as
        /// GetTenderReport, through the same swallow-and-return-empty flow.
        /// </summary>
        public MobileApp.Model.GetTenderTypeResponse UpdateGetTenderReport(MobileApp.Model.GetUpdateTenderTypeRequest request)
        {
            string functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + functionName);

            WriteLog("GetTableOrderDetails Request:" + new JavaScriptSerializer().Serialize(request));

            MobileApp.Model.GetTenderTypeResponse token = new MobileApp.Model.GetTenderTypeResponse();
            try
            {

                MobileApp.Business.BLDetail objBLDetail = new MobileApp.Business.BLDetail();
                token = objBLDetail.UpdateGetTenderReport(request);
                WriteLog("GetTableOrderDetails Response : " + new JavaScriptSerializer().Serialize(token));
            }
            catch (Exception ex)
            {
                WriteLog("GetTableOrderDetails: " + Convert.ToString(ex.InnerException));
                WriteLog("GetTableOrderDetails Exception Message : " + Convert.ToString(ex.Message));
            }
            return token;

        }

        /// <summary>
        /// The result starts false and stays false if the business call throws, so false covers
        /// both a refused update and a failure. The request is not logged. The business object is
        /// built outside the try.
        /// </summary>
        public bool UpdateRecordinGiftCardofferad(string OfferId, string SavedStatus)
        {
            bool Results = false;
            GiftCardTransaction.Business.GiftCardHandleRequest objbl = new GiftCardTransaction.Business.GiftCardHandleRequest();
            try
            {
                Results = objbl.UpdateRecordInGiftCardOfferAd(OfferId, SavedStatus);
            }
            catch (Exception ex)
            {
                WriteLog("UpdateRecordinGiftCardofferad: " + Convert.ToString(ex.InnerException));
                WriteLog("UpdateRecordinGiftCardofferad Exception Message : " + Convert.ToString(ex.Message));
            }

return Results;

        }
    }
}
