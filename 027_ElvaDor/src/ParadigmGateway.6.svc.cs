/*
 * Exposes one part of the ParadigmGateway service contract, where almost every operation is a thin
 * wrapper around a business or data object. Most operations follow the same sequence: serialize
 * the incoming request to JSON for WriteLog, create a fresh business object, pass the request to
 * it, log the serialized result, and return it. When the business call throws, the method logs the
 * inner exception and the message and returns the default-constructed response it built before the
 * call. GetUserID and GetGatewayTID are different because they query the per-application data
 * contexts directly by merchant and terminal identifiers. S3BucketUpload passes a file to the
 * S3Bucket utility and reports the outcome back on the same request object.
 */
using System;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using Newtonsoft.Json;
using ECommerce.Entities;
using EMVRetail.Business;
using EMVRetail.Entities;
using MobileApp.Model;
using EMVRestaurant.Entities;
using EMVTalrivik.Entities;
using MobileApp.Business;
using MobileApp.Utility;
using System.Configuration;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.ServiceModel.Channels;
using ElvaDor.Utility;
using ACHProfitStar.BAL;
using ACHProfitStar.ModelAch;

namespace ElvaDor
{
    public partial class ParadigmGateway : IParadigmGateway
    {
        #region MobileApp

        /// <summary>
        /// <para>This Method Call From Mobile APP (New).</para>
        /// <para>Returns the remaining items for the user pin.</para>
        /// </summary>
        /// <param name="remainItemRequest">RemainItemsRequest</param>
        /// <returns></returns>

        public RemainItemsResponse GetRemainItemsByUserPin(RemainItemsRequest remainItemRequest)
        {
            // The response is created before any work starts, so the catch block always has an
            // object to fill with failure details.
            RemainItemsResponse _objRemainItemResponse = new RemainItemsResponse();
            // BLDetail (singular) is the mobile-app business class. The ACH methods below use a
            // separate class, BLDetails.
            BLDetail _detail = new BLDetail();
            string MethodName = MethodBase.GetCurrentMethod().Name;
            // The request is logged before any processing, so the log holds the input even when
            // the business call later fails.
            WriteLog("GetRemainItemsByUserPin Request: " + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(remainItemRequest));
            WriteLog("start function " + MethodName);
            TokenRequest objTokenRequset = new TokenRequest();
            // The token header is read from the raw HTTP request properties that WCF attaches to
            // the incoming message. These reads run before the try block, so an exception thrown
            // here reaches the caller directly instead of becoming a failed response.
            object httpRequestProperty = OperationContext.Current.IncomingMessageProperties["httpRequest"];
            var Token = ((HttpRequestMessageProperty)httpRequestProperty).Headers["Token"];
            objTokenRequset.Token = Convert.ToString(Token);
            // The logged-in user name comes from the request body and the token comes from the
            // HTTP header, so the two values arrive by different channels.
            objTokenRequset.UserName = remainItemRequest.LoggedInUserName;
            try
            {
                // All of the lookup work happens in BLDetail.GetRemainItemsByUserPin, and its
                // response object replaces the pre-built one unchanged.
                _objRemainItemResponse = _detail.GetRemainItemsByUserPin(remainItemRequest);
                WriteLog("GetRemainItemsByUserPin Response: " + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(_objRemainItemResponse));
            }
            catch (Exception ex)
            {
                // The inner exception is logged first because it often holds the underlying cause,
                // for example a database error wrapped by an outer exception. Convert.ToString
                // turns a null inner exception into an empty string, so the log call does not
                // throw.
                WriteLog("GetRemainItemsByUserPin: " + Convert.ToString(ex.InnerException));
                WriteLog("GetRemainItemsByUserPin Exception Message : " + Convert.ToString(ex.Message));
                // This is the only wrapper here that fills status fields on an exception. The
                // caller gets the exception message, the shared failed status text and the code
                // "04".
                _objRemainItemResponse.Message = ex.Message;
                _objRemainItemResponse.Status = Resource.StatusFailed;
                _objRemainItemResponse.StatusCode = "04";
                return _objRemainItemResponse;
            }
            return _objRemainItemResponse;
        }

        #endregion MobileApp

        /// <summary>
        /// <para>This Method Call From DataWire to send registraion Information.</para>
        /// </summary>
        /// <param name="ObjDataWireRequest">ObjDataWireRequest</param>
        /// <returns></returns>

        public DatawireIDRegistration.Models.RegistrationResponse RegisterDatawire(DatawireIDRegistration.Models.DataWireRegistration ObjDataWireRequest)
        {
            // The method name is a literal string here, while the other methods obtain it through
            // reflection with MethodBase.GetCurrentMethod. Both approaches produce the same text
            // in the "start function" log line.
            String MethodName = "RegisterDatawire";
            WriteLog("start function " + MethodName);
            // The log lines for this method carry the label "Generate Invoice". Search for that
            // label, not the method name, when tracing registration calls in the logs.
            WriteLog(" Generate Invoice Request : " + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(ObjDataWireRequest));
            // If registration throws, this empty RegistrationResponse is returned with none of its
            // fields set.
            DatawireIDRegistration.Models.RegistrationResponse objInvoiceResponse = new DatawireIDRegistration.Models.RegistrationResponse();

            try
            {
                DatawireIDRegistration.Business.Registration proRegistration = new DatawireIDRegistration.Business.Registration();
                // A new Registration business object is created for each call and handles the
                // entire registration exchange. This wrapper only adds logging.
                objInvoiceResponse = proRegistration.MerchantRegistrationDataWire(ObjDataWireRequest);
            }
            catch (Exception ex)
            {
                // The exception is logged but not rethrown and not copied into the response. A
                // caller therefore sees only an empty response when registration fails.
                WriteLog("Generate Invoice : " + Convert.ToString(ex.InnerException));
                WriteLog("Generate Invoice Exception Message : " + Convert.ToString(ex.Message));
            }

            // No response log is written on success, unlike the other wrappers, so the log shows
            // the request but not the registration result.
            return objInvoiceResponse;
        }

        #region ACH

        /// <summary>
        /// <para>GetDataFields.</para>
        /// <para>Used for  GetDataFields.</para>
        /// <para>Request Parameters : objGetDataFieldsRequest (GetDataFieldsRequest).</para>
        /// <para>This Method Calling by Integrator.</para>
        /// <para>Objective : Used go Get Data Fields.</para>
        /// <para>Response Type : GetDataFieldResponse.</para>
        /// </summary>
        /// <param name="objGetDataFieldsRequest">(GetDataFieldsRequest)objGetDataFieldsRequest</param>
        /// <returns></returns>

        public GetDataFieldResponse GetDataFields(GetDataFieldsRequest objGetDataFieldsRequest)
        {
            // MethodName feeds only the "start function" log line that follows.
            string MethodName = MethodBase.GetCurrentMethod().Name;
            WriteLog("Get data fields  Request: " + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(objGetDataFieldsRequest));
            WriteLog("start function " + MethodName);
            // This default instance is what the caller receives when BLDetails throws, so callers
            // see a response with no data rather than a fault.
            GetDataFieldResponse objGetDataFieldsResponse = new GetDataFieldResponse();
            try
            {
                BLDetails proBLDetails = new BLDetails();
                // BLDetails from the ACH business layer performs the lookup, and its result
                // replaces the default response as it is.
                objGetDataFieldsResponse = proBLDetails.GetDataFields(objGetDataFieldsRequest);
                WriteLog("Get data fields  Response: " + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(objGetDataFieldsResponse));
            }
            catch (Exception ex)
            {
                // Errors are logged only. The caller cannot tell a failure apart from an empty
                // result.
                WriteLog("Get data fields   : " + Convert.ToString(ex.InnerException));
                WriteLog("Get data fields   Exception Message : " + Convert.ToString(ex.Message));
            }
            return objGetDataFieldsResponse;
        }

        /// <summary>
        /// <para>GetHistoricalEventsACH.</para>
        /// <para>Used for  Getting Historical Events for  ACH Transactions.</para>
        /// <para>Request Parameters : GetHistoricalEventsReq objGetHistoricalEventsReq.</para>
        /// <para>This Method Request by Integrator.</para>
        /// <para>Objective : Getting Historical Events for  ACH Transactions.</para>
        /// <para>Response Type : List of GetHistoricalEventsResponse .</para>
        /// </summary>
        /// <param name="objGetHistoricalEventsReq">GetHistoricalEventsReq objGetHistoricalEventsReq</param>
        /// <returns></returns>

        public List<GetHistoricalEventsResponse> GetHistoricalEventsACH(GetHistoricalEventsReq objGetHistoricalEventsReq)
        {
            string MethodName = MethodBase.GetCurrentMethod().Name;
            WriteLog("Get Historical Events ACH Request: " + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(objGetHistoricalEventsReq));
            WriteLog("start function " + MethodName);
            // The list starts empty, so an exception and a query that finds no historical events
            // both return a zero-length list.
            List<GetHistoricalEventsResponse> objGetHistoricalEventsResponse = new List<GetHistoricalEventsResponse>();
            try
            {
                BLDetails proBLDetails = new BLDetails();
                // The events are retrieved by BLDetails.GetHistoricalEventsACH. This wrapper does
                // not filter, sort or change the list.
                objGetHistoricalEventsResponse = proBLDetails.GetHistoricalEventsACH(objGetHistoricalEventsReq);
                WriteLog("Get Historical Events ACH Response: " + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(objGetHistoricalEventsResponse));
            }
            catch (Exception ex)
            {
                WriteLog("Get Historical Events ACH: " + Convert.ToString(ex.InnerException));
                WriteLog("Get Historical Events ACH Exception Message : " + Convert.ToString(ex.Message));
            }
            return objGetHistoricalEventsResponse;
        }

        /// <summary>
        /// <para>GetHistoricalEventsACHWithEidAndLid.</para>
        /// <para>Used for  Getting Historical Events for  ACH Transactions.</para>
        /// <para>Request Parameters : GetHistoricalEventsReq objGetHistoricalEventsReq.</para>
        /// <para>This Method Request by Integrator.</para>
        /// <para>Objective : Getting Historical Events for  ACH Transactions.</para>
        /// <para>Response Type : List of GetHistoricalEventsResponse .</para>
        /// </summary>
        /// <param name="objGetHistoricalEventsReq">GetHistoricalEventsReq objGetHistoricalEventsReq</param>
        /// <returns></returns>

        public List<GetHistoricalEventsResponse> GetHistoricalEventsACHWithEidAndLid(GetHistoricalEventsReq objGetHistoricalEventsReq)
        {
            string MethodName = MethodBase.GetCurrentMethod().Name;
            WriteLog("Get Historical Events ACH With Eid And Lid Request: " + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(objGetHistoricalEventsReq));
            WriteLog("start function " + MethodName);
            // This method accepts the same request type as GetHistoricalEventsACH and starts with
            // the same empty list, but the work is routed to a different business method.
            List<GetHistoricalEventsResponse> objGetHistoricalEventsResponse = new List<GetHistoricalEventsResponse>();
            try
            {
                BLDetails proBLDetails = new BLDetails();
                // The only difference from GetHistoricalEventsACH is that this line calls
                // BLDetails.GetHistoricalEventsACHWithEidAndLid. Logging and error handling are
                // identical.
                objGetHistoricalEventsResponse = proBLDetails.GetHistoricalEventsACHWithEidAndLid(objGetHistoricalEventsReq);
                WriteLog("Get Historical Events ACH With Eid And Lid Response: " + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(objGetHistoricalEventsResponse));
            }
            catch (Exception ex)
            {
                WriteLog("Get Historical Events  ACH With Eid And Lid: " + Convert.ToString(ex.InnerException));
                WriteLog("Get Historical Events  ACH With Eid And Lid Exception Message : " + Convert.ToString(ex.Message));
            }
            return objGetHistoricalEventsResponse;
        }

        #endregion ACH

        #region Tap Reward

        /// <summary>
        /// Resolves a user id from a credit merchant id and credit terminal id pair. AppType
        /// selects which application's database is searched: Retail, Ecom, Rest or TalriVik. The
        /// result is 0 when AppType matches none of these, when no user matches, or when any
        /// exception occurs, so callers must treat 0 as "not found".
        /// </summary>
        public int GetUserID(string MID, string TID, string AppType)
        {
            string MethodName = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + MethodName);
            // Zero is the sentinel value for "no user". No branch assigns it when a lookup fails.
            int UserId = 0;

            try
            {
                // string.Equals is an ordinal, case-sensitive comparison, so AppType must match a
                // WCFStaticValue constant exactly. A null AppType throws NullReferenceException,
                // which the catch below turns into a return of 0.
                if (AppType.Equals(WCFStaticValue.Retail))
                {
                    // Each branch opens its own data context in a using block, so the connection
                    // is released even when the query throws.
                    using (EMVRetailParadigmDataContext dc = new EMVRetailParadigmDataContext())
                    {
                        // The filter requires both the merchant id and the terminal id to match.
                        // FirstOrDefault has no ordering applied, so if several users share the
                        // same pair, the first row the database returns is chosen.
                        EMVRetail.Entities.User UserDetails = dc.User.Where(x => x.CreditMerchantID == MID && x.CreditTerminalID == TID).FirstOrDefault();
                        if (!object.Equals(UserDetails, null))
                        {
                            UserId = UserDetails.UserId;
                        }
                    }
                }
                else if (AppType.Equals(WCFStaticValue.Ecom))
                {
                    // The Ecom branch queries through ECommerceEntities, while the other three
                    // branches use Paradigm data contexts. All four apply the same MID and TID
                    // filter to their own User table.
                    using (ECommerceEntities dc = new ECommerceEntities())
                    {
                        ECommerce.Entities.User UserDetails = dc.User.Where(x => x.CreditMerchantID == MID && x.CreditTerminalID == TID).FirstOrDefault();
                        if (!object.Equals(UserDetails, null))
                        {
                            UserId = UserDetails.UserId;
                        }
                    }
                }
                else if (AppType.Equals(WCFStaticValue.Rest))
                {
                    using (EMVRestParadigmDataContext dc = new EMVRestParadigmDataContext())
                    {
                        EMVRestaurant.Entities.User UserDetails = dc.User.Where(x => x.CreditMerchantID == MID && x.CreditTerminalID == TID).FirstOrDefault();
                        if (!object.Equals(UserDetails, null))
                        {
                            UserId = UserDetails.UserId;
                        }
                    }
                }
                else if (AppType.Equals(WCFStaticValue.TalriVik))
                {
                    // The TalriVik value selects the EMVTicketParadigmDataContext and the
                    // EMVTalrivik User entity.
                    using (EMVTicketParadigmDataContext dc = new EMVTicketParadigmDataContext())
                    {
                        EMVTalrivik.Entities.User UserDetails = dc.User.Where(x => x.CreditMerchantID == MID && x.CreditTerminalID == TID).FirstOrDefault();
                        if (!object.Equals(UserDetails, null))
                        {
                            UserId = UserDetails.UserId;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A database or argument error is logged and then hidden: the method falls through
                // and returns 0, the same as a missing user.
                WriteLog("GetUserID : " + Convert.ToString(ex.InnerException));
                WriteLog("GetUserID Exception Message : " + Convert.ToString(ex.Message));
            }
            return UserId;
        }

        /// <summary>
        /// Used for GetGatewayTID Info
        /// </summary>
        /// <param name="MID"></param>
        /// <param name="TID"></param>
        /// <param name="DeviceType"></param>
        /// <returns></returns>
        public string GetGatewayTID(string MID, string TID, string DeviceType)
        {
            // Looks up a gateway terminal id for a restaurant merchant. Only the exact DeviceType
            // "Clover" is handled, and any other value returns an empty string.
            string MethodName = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + MethodName);
            string GatewayTID = string.Empty;

            try
            {
                // The comparison is ordinal and case-sensitive, so "clover" in lower case does not
                // enter this branch.
                if (DeviceType.Equals("Clover"))
                {
                    using (EMVRestParadigmDataContext dc = new EMVRestParadigmDataContext())
                    {
                        // The first query finds the user record registered for the given merchant
                        // and terminal pair. Its UserMerchantID is then used to group related
                        // users.
                        EMVRestaurant.Entities.User UserDetails = dc.User.Where(x => x.CreditMerchantID == MID && x.CreditTerminalID == TID).FirstOrDefault();
                        // Among all users sharing that UserMerchantID, the one with the lowest
                        // UserId is chosen, and its terminal id is returned. For example, if users
                        // 7 and 12 share a merchant id and the request matches user 12, the method
                        // returns the CreditTerminalID of user 7.
                        var dtls = dc.User.Where(x => x.UserMerchantID == UserDetails.UserMerchantID).OrderBy(x => x.UserId).FirstOrDefault();
                        if (!object.Equals(dtls, null))
                        {
                            // GatewayTID stays empty unless this sibling lookup finds a row.
                            GatewayTID = dtls.CreditTerminalID;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                WriteLog("GetGatewayTID : " + Convert.ToString(ex.InnerException));
                WriteLog("GetGatewayTID Exception Message : " + Convert.ToString(ex.Message));
            }
            // The result is an empty string for an unsupported device type, a missing match or a
            // caught exception, so callers must check for empty.
            return GatewayTID;
        }

        /// <summary>
        /// Used for TapReward SignUp for Ixdara Reward
        /// </summary>
        /// <param name="objSignupRequest"></param>
        /// <returns></returns>
        public TapRewardSignUpResponse TapRewardSignUp(TapRewardSignUpRequest objSignupRequest)
        {
            // This and the following TapReward wrappers each create a new TapReward business
            // object for every call, so no state is shared between requests.
            string MethodName = MethodBase.GetCurrentMethod().Name;
            WriteLog("Tap SignUp Transaction Request: " + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(objSignupRequest));
            WriteLog("start function " + MethodName);
            TapRewardSignUpResponse objTapRewardSignUpResponse = new TapRewardSignUpResponse();
            try
            {
                TapReward proTapReward = new TapReward();
                // The TapReward business object performs the sign-up. This wrapper only logs the
                // request and response around that call.
                objTapRewardSignUpResponse = proTapReward.SignUp(objSignupRequest);
                WriteLog("Tap SignUp Transaction Response: " + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(objTapRewardSignUpResponse));
            }
            catch (Exception ex)
            {
                WriteLog("Tap SignUp Transaction : " + Convert.ToString(ex.InnerException));
                WriteLog("Tap SignUp Transaction Exception Message : " + Convert.ToString(ex.Message));
            }
            // On an exception, the default TapRewardSignUpResponse is returned with no fields set.
            return objTapRewardSignUpResponse;
        }

        /// <summary>
        /// Used for TapReward CheckActiveStatus for Ixdara Reward
        /// </summary>
        /// <param name="objcheckstatusRequest"></param>
        /// <returns></returns>
        public TapRewardCheckActiveStatusResponse TapRewardCheckActiveStatus(TapRewardCheckActiveStatusRequest objcheckstatusRequest)
        {
            string MethodName = MethodBase.GetCurrentMethod().Name;
            WriteLog("Tap CheckActiveStatus Transaction Request: " + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(objcheckstatusRequest));
            WriteLog("start function " + MethodName);
            // The local variable has the same name as its type. Within this method, the name
            // refers to the variable.
            TapRewardCheckActiveStatusResponse TapRewardCheckActiveStatusResponse = new TapRewardCheckActiveStatusResponse();
            try
            {
                TapReward proTapReward = new TapReward();
                // The active-status check is passed to TapReward.CheckActiveStatus without any
                // change.
                TapRewardCheckActiveStatusResponse = proTapReward.CheckActiveStatus(objcheckstatusRequest);
                WriteLog("Tap CheckActiveStatus Transaction Response: " + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(TapRewardCheckActiveStatusResponse));
            }
            catch (Exception ex)
            {
                WriteLog("Tap CheckActiveStatus Transaction : " + Convert.ToString(ex.InnerException));
                WriteLog("Tap CheckActiveStatus Transaction Exception Message : " + Convert.ToString(ex.Message));
            }
            return TapRewardCheckActiveStatusResponse;
        }

        /// <summary>
        /// Used for TapReward CreateCustomerByPhoneNumberOffer for Ixdara Reward
        /// </summary>
        /// <param name="objcreatecustomerRequest"></param>
        /// <returns></returns>
        public TapRewardCreateCustomerByPhoneNumberOfferResponse TapRewardCreateCustomerByPhoneNumberOffer(TapRewardCreateCustomerByPhoneNumberOfferRequest objcreatecustomerRequest)
        {
            string MethodName = MethodBase.GetCurrentMethod().Name;
            WriteLog("TapRewardCreateCustomerByPhoneNumberOffer Transaction Request: " + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(objcreatecustomerRequest));
            WriteLog("start function " + MethodName);
            TapRewardCreateCustomerByPhoneNumberOfferResponse TapRewardCreateCustomerByPhoneNumberOfferResponse = new TapRewardCreateCustomerByPhoneNumberOfferResponse();
            try
            {
                TapReward proTapReward = new TapReward();
                // TapReward.CreateCustomerByPhoneNumberOffer does the customer creation, and this
                // wrapper returns its result unchanged.
                TapRewardCreateCustomerByPhoneNumberOfferResponse = proTapReward.CreateCustomerByPhoneNumberOffer(objcreatecustomerRequest);
                WriteLog("TapRewardCreateCustomerByPhoneNumberOffer Transaction Response: " + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(TapRewardCreateCustomerByPhoneNumberOfferResponse));
            }
            catch (Exception ex)
            {
                WriteLog("TapRewardCreateCustomerByPhoneNumberOffer Transaction : " + Convert.ToString(ex.InnerException));
                WriteLog("TapRewardCreateCustomerByPhoneNumberOffer Transaction Exception Message : " + Convert.ToString(ex.Message));
            }
            return TapRewardCreateCustomerByPhoneNumberOfferResponse;
        }

        /// <summary>
        /// Update timezone
        /// </summary>
        /// <param name="objupdatetimezoneRequest"></param>
        /// <returns></returns>
        public TapRewardUpdateTimeZoneResponse TapRewardUpdateTimeZone(TapRewardUpdateTimeZoneRequest objupdatetimezoneRequest)
        {
            string MethodName = MethodBase.GetCurrentMethod().Name;
            WriteLog("Tap UpdateTimeZone Request: " + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(objupdatetimezoneRequest));
            WriteLog("start function " + MethodName);
            TapRewardUpdateTimeZoneResponse objTapRewardUpdateTimeZoneResponse = new TapRewardUpdateTimeZoneResponse();
            try
            {
                TapReward proTapReward = new TapReward();
                // The time-zone update is carried out by TapReward.UpdateTimeZone. A failure
                // leaves the default response in place.
                objTapRewardUpdateTimeZoneResponse = proTapReward.UpdateTimeZone(objupdatetimezoneRequest);
                WriteLog("Tap UpdateTimeZone Transaction Response: " + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(objTapRewardUpdateTimeZoneResponse));
            }
            catch (Exception ex)
            {
                WriteLog("Tap UpdateTimeZone  : " + Convert.ToString(ex.InnerException));
                WriteLog("Tap UpdateTimeZone  Exception Message : " + Convert.ToString(ex.Message));
            }
            return objTapRewardUpdateTimeZoneResponse;
        }

        /// <summary>
        /// Update Customer Information
        /// </summary>
        /// <param name="objupdatecreatecustomerRequest"></param>
        /// <returns></returns>
        public TapRewardUpdateCustomerInfoResponse TapRewardUpdateCustomerInfo(TapRewardUpdateCustomerInfoRequest objupdatecreatecustomerRequest)
        {
            string MethodName = MethodBase.GetCurrentMethod().Name;
            WriteLog("TapRewardUpdateCustomerInfo Request: " + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(objupdatecreatecustomerRequest));
            WriteLog("start function " + MethodName);
            TapRewardUpdateCustomerInfoResponse objTapRewardUpdateCustomerInfoResponse = new TapRewardUpdateCustomerInfoResponse();
            try
            {
                TapReward proTapReward = new TapReward();
                // The customer-info update is passed to TapReward.UpdateCustomerInfo. Note that
                // the parameter is named after create-customer even though it holds an update
                // request.
                objTapRewardUpdateCustomerInfoResponse = proTapReward.UpdateCustomerInfo(objupdatecreatecustomerRequest);
                WriteLog("TapRewardUpdateCustomerInfo Transaction Response: " + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(objTapRewardUpdateCustomerInfoResponse));
            }
            catch (Exception ex)
            {
                WriteLog("TapRewardUpdateCustomerInfo  : " + Convert.ToString(ex.InnerException));
                WriteLog("TapRewardUpdateCustomerInfo  Exception Message : " + Convert.ToString(ex.Message));
            }
            return objTapRewardUpdateCustomerInfoResponse;
        }


        /// <summary>
        /// Used for TapRewardCreateMerchant
        /// </summary>
        /// <param name="objCreateMerchantRequest"></param>
        /// <returns></returns>
        public TapRewardCreateMerchantResponse TapRewardCreateMerchant(TapRewardCreateMerchantRequest objCreateMerchantRequest)
        {
            string MethodName = MethodBase.GetCurrentMethod().Name;
            WriteLog("TapRewardCreateMerchant Request: " + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(objCreateMerchantRequest));
            WriteLog("start function " + MethodName);
            TapRewardCreateMerchantResponse objTapRewardCreateMerchantResponse = new TapRewardCreateMerchantResponse();
            try
            {
                TapReward proTapReward = new TapReward();
                // Merchant creation through TapReward. Compare IxdaraCreateMerchant below, which
                // uses IxdaraTapRewardAPI and different request and response types.
                objTapRewardCreateMerchantResponse = proTapReward.CreateMerchant(objCreateMerchantRequest);
                WriteLog("TapRewardCreateMerchant Transaction Response: " + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(objTapRewardCreateMerchantResponse));
            }
            catch (Exception ex)
            {
                WriteLog("TapRewardCreateMerchant  : " + Convert.ToString(ex.InnerException));
                WriteLog("TapRewardCreateMerchant  Exception Message : " + Convert.ToString(ex.Message));
            }
            return objTapRewardCreateMerchantResponse;
        }

        #endregion Tap Reward

        #region Ixdara Tap Reward API

        /// <summary>
        /// Ixdara Reward API Check ActiveStatus
        /// </summary>
        /// <param name="objrequest"></param>
        /// <returns></returns>
        public string IxdaraCheckActiveStatus(IxdaraTapRequest objrequest)
        {
            // This operation returns a plain string rather than a response object, and the string
            // stays empty if the API call throws.
            string output = string.Empty;
            string MethodName = MethodBase.GetCurrentMethod().Name;
            WriteLog("Tap Ixdara check status Request: " + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(objrequest));
            WriteLog("start function " + MethodName);
            try
            {
                IxdaraTapRewardAPI objTapreward = new IxdaraTapRewardAPI();
                // The result is already a string, so it is logged as it is, with no JSON
                // serialization.
                output = objTapreward.IxdaraCheckActiveStatus(objrequest);
                WriteLog("Tap Ixdara check status Response: " + output);
            }
            catch (Exception ex)
            {
                WriteLog("Tap Ixdara check status  : " + Convert.ToString(ex.InnerException));
                WriteLog("Tap Ixdara check status  Exception Message : " + Convert.ToString(ex.Message));
            }
            return output;
        }

        /// <summary>
        /// Verfione Reward API Optin Status
        /// </summary>
        /// <param name="objrequest"></param>
        /// <returns></returns>
        public IxdaraTapOptinResponse IxdaraOptinStatus(IxdaraTapOptinRequest objrequest)
        {
            IxdaraTapOptinResponse optinstatus = new IxdaraTapOptinResponse();
            string MethodName = MethodBase.GetCurrentMethod().Name;
            WriteLog("Tap Ixdara Optin Request: " + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(objrequest));
            WriteLog("start function " + MethodName);
            try
            {
                // The opt-in status is read through IxdaraTapRewardAPI, the client class used by
                // most of the Ixdara methods in this region.
                IxdaraTapRewardAPI objTapreward = new IxdaraTapRewardAPI();
                optinstatus = objTapreward.IxdaraOptinStatus(objrequest);
                WriteLog("Tap Ixdara optin status Response: " + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(optinstatus));
            }
            catch (Exception ex)
            {
                WriteLog("Tap Ixdara optin status  : " + Convert.ToString(ex.InnerException));
                WriteLog("TTap Ixdara optin status  Exception Message : " + Convert.ToString(ex.Message));
            }
            return optinstatus;
        }

        /// <summary>
        /// Simple Orders API
        /// </summary>
        /// <param name="objrequest"></param>
        /// <returns></returns>
        public TapRewardSimpleOrderResponse IxdaraSimpleOrder(TapRewardOrderRequest objrequest)
        {
            // IxdaraSimpleOrder and IxdaraOrders take the same TapRewardOrderRequest but return
            // different response types, because each calls its own method on IxdaraTapRewardAPI.
            TapRewardSimpleOrderResponse orderresponse = new TapRewardSimpleOrderResponse();
            string MethodName = MethodBase.GetCurrentMethod().Name;
            WriteLog("Tap Ixdara Simple Request: " + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(objrequest));
            WriteLog("start function " + MethodName);
            try
            {
                IxdaraTapRewardAPI objTapreward = new IxdaraTapRewardAPI();
                // The simple-order call goes to IxdaraTapRewardAPI.IxdaraSimpleOrder. If it
                // throws, the empty TapRewardSimpleOrderResponse is returned.
                orderresponse = objTapreward.IxdaraSimpleOrder(objrequest);
                WriteLog("Tap Ixdara Simple Response: " + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(orderresponse));
            }
            catch (Exception ex)
            {
                WriteLog("Tap Ixdara Simple order   : " + Convert.ToString(ex.InnerException));
                WriteLog("TTap Ixdara Simple order  Exception Message : " + Convert.ToString(ex.Message));
            }
            return orderresponse;
        }

        /// <summary>
        /// Ixdara Reward API Orders
        /// </summary>
        /// <param name="objrequest"></param>
        /// <returns></returns>
        public TapRewardOrderResponse IxdaraOrders(TapRewardOrderRequest objrequest)
        {
            TapRewardOrderResponse orderresponse = new TapRewardOrderResponse();
            string MethodName = MethodBase.GetCurrentMethod().Name;
            WriteLog("Tap Ixdara Orders Request: " + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(objrequest));
            WriteLog("start function " + MethodName);
            try
            {
                IxdaraTapRewardAPI objTapreward = new IxdaraTapRewardAPI();
                // The full-order call goes to IxdaraTapRewardAPI.IxdaraOrders, using the same
                // request object that IxdaraSimpleOrder accepts.
                orderresponse = objTapreward.IxdaraOrders(objrequest);
                WriteLog("Tap Ixdara Orders Response: " + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(orderresponse));
            }
            catch (Exception ex)
            {
                WriteLog("Tap Ixdara Orders  : " + Convert.ToString(ex.InnerException));
                WriteLog("Tap Ixdara Orders Exception Message : " + Convert.ToString(ex.Message));
            }
            return orderresponse;
        }

        /// <summary>
        /// Used for IxdaraCreateMerchant
        /// </summary>
        /// <param name="objCreateMerchantRequest"></param>
        /// <returns></returns>
        public IxdaraCreateMerchantResponse IxdaraCreateMerchant(IxdaraCreateMerchantRequest objCreateMerchantRequest)
        {
            string MethodName = MethodBase.GetCurrentMethod().Name;
            WriteLog("Ixdara Create Merchant Request: " + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(objCreateMerchantRequest));
            WriteLog("start function " + MethodName);
            IxdaraCreateMerchantResponse objTapRewardCreateMerchantResponse = new IxdaraCreateMerchantResponse();
            try
            {
                IxdaraTapRewardAPI objTapreward = new IxdaraTapRewardAPI();
                // The merchant is created through IxdaraTapRewardAPI, not TapReward, and the
                // result comes back as an IxdaraCreateMerchantResponse.
                objTapRewardCreateMerchantResponse = objTapreward.IxdaraCreateMerchant(objCreateMerchantRequest);
                WriteLog("Ixdara Create Merchant Transaction Response: " + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(objTapRewardCreateMerchantResponse));
            }
            catch (Exception ex)
            {
                WriteLog("Ixdara Create Merchant  : " + Convert.ToString(ex.InnerException));
                WriteLog("Ixdara Create Merchant  Exception Message : " + Convert.ToString(ex.Message));
            }
            return objTapRewardCreateMerchantResponse;
        }

        /// <summary>
        /// Used for IxdaraUpdateOptinStatus
        /// </summary>
        /// <param name="objRequest"></param>
        /// <returns></returns>
        public IxdaraTapOptinResponse IxdaraUpdateOptinStatus(IxdaraUpdateOptinStatusRequest objRequest)
        {
            string MethodName = MethodBase.GetCurrentMethod().Name;
            WriteLog("IxdaraUpateOptinStatus Request: " + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(objRequest));
            WriteLog("start function " + MethodName);
            // The update returns the same IxdaraTapOptinResponse type as IxdaraOptinStatus, so
            // callers can read both results the same way.
            IxdaraTapOptinResponse objResponse = new IxdaraTapOptinResponse();
            try
            {
                IxdaraTapRewardAPI objTapreward = new IxdaraTapRewardAPI();
                objResponse = objTapreward.IxdaraUpdateOptinStatus(objRequest);
                WriteLog("IxdaraUpateOptinStatus Transaction Response: " + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(objResponse));
            }
            catch (Exception ex)
            {
                WriteLog("IxdaraUpateOptinStatus  : " + Convert.ToString(ex.InnerException));
                WriteLog("IxdaraUpateOptinStatus  Exception Message : " + Convert.ToString(ex.Message));
            }
            return objResponse;
        }

        /// <summary>
        /// Ixdara Reward API Get Merchant Offer
        /// </summary>
        /// <param name="objrequest"></param>
        /// <returns></returns>
        public IxdaraGetMerchantOfferResponse IxdaraGetMerchant(IxdaraGetMerchantOfferRequest objrequest)
        {
            // This method sits in the Ixdara region, but it delegates to TapReward.GetMerchant
            // rather than to IxdaraTapRewardAPI.
            IxdaraGetMerchantOfferResponse objIxdaragetmerchantresponse = new IxdaraGetMerchantOfferResponse();
            string MethodName = MethodBase.GetCurrentMethod().Name;
            WriteLog("Tap Ixdara GetMerchant Request: " + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(objrequest));
            WriteLog("start function " + MethodName);
            try
            {
                TapReward objTapreward = new TapReward();
                // Whatever TapReward.GetMerchant returns replaces the default response. An
                // exception leaves the default response in place.
                objIxdaragetmerchantresponse = objTapreward.GetMerchant(objrequest);
                WriteLog("Tap Ixdara GetMerchant status Response: " + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(objIxdaragetmerchantresponse));
            }
            catch (Exception ex)
            {
                WriteLog("Tap Ixdara GetMerchant status  : " + Convert.ToString(ex.InnerException));
                WriteLog("TTap Ixdara GetMerchant status  Exception Message : " + Convert.ToString(ex.Message));
            }
            return objIxdaragetmerchantresponse;
        }

        #endregion Ixdara Tap Reward API

        /// <summary>
        /// Voids an order through BLDetail. It reads the Token header the same way
        /// GetRemainItemsByUserPin does.
        /// </summary>
        public OrderVoidResponse VoidOrder(OrderVoidRequest orderVoidRequest)
        {
            OrderVoidResponse _objVoidOrderResponse = new OrderVoidResponse();
            BLDetail _detail = new BLDetail();
            string MethodName = MethodBase.GetCurrentMethod().Name;
            WriteLog("VoidOrder Request: " + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(orderVoidRequest));
            WriteLog("start function " + MethodName);
            TokenRequest objTokenRequset = new TokenRequest();
            // As in GetRemainItemsByUserPin, the header lookup runs outside the try block, so an
            // exception here reaches the caller rather than being logged.
            object httpRequestProperty = OperationContext.Current.IncomingMessageProperties["httpRequest"];
            var Token = ((HttpRequestMessageProperty)httpRequestProperty).Headers["Token"];
            objTokenRequset.Token = Convert.ToString(Token);
            objTokenRequset.UserName = orderVoidRequest.LoggedInUserName;
            try
            {
                // BLDetail.VoidOrder performs the void, and its response is returned unchanged.
                _objVoidOrderResponse = _detail.VoidOrder(orderVoidRequest);
                WriteLog("VoidOrder Response: " + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(_objVoidOrderResponse));
            }
            catch (Exception ex)
            {
                // Unlike GetRemainItemsByUserPin, this catch sets no Status or Message, so a
                // failed void returns an empty OrderVoidResponse.
                WriteLog("VoidOrder: " + Convert.ToString(ex.InnerException));
                WriteLog("VoidOrder Exception Message : " + Convert.ToString(ex.Message));
            }
            return _objVoidOrderResponse;
        }

        /// <summary>
        /// Fetches a customer through BLDetail, but only after the token check passes. An expired
        /// or invalid token yields a failed response with the token-expiry message and code instead
        /// of customer data.
        /// </summary>
        public AddUpdateCustomerResponse GetCustomer(int CustomerId, string LoggedInUserName, int ParentUserId)
        {
            string MethodName = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + MethodName);
            // The request arrives as separate parameters, so the log line is built by hand rather
            // than by serializing a request object.
            WriteLog("GetCustomer Request: CustomerId:" + CustomerId.ToString() + " LoggedInUserName:" + LoggedInUserName);
            AddUpdateCustomerResponse _objUpdateResponse = new AddUpdateCustomerResponse();

            BLDetail _detail = new BLDetail();
            TokenRequest objTokenRequset = new TokenRequest();
            object httpRequestProperty = OperationContext.Current.IncomingMessageProperties["httpRequest"];
            var Token = ((HttpRequestMessageProperty)httpRequestProperty).Headers["Token"];
            objTokenRequset.Token = Convert.ToString(Token);
            objTokenRequset.UserName = LoggedInUserName;
            try
            {
                // TokenHandler.ValidateToken takes no arguments and gates the business call:
                // BLDetail.GetCustomer runs only when it returns true.
                if (TokenHandler.ValidateToken())
                {
                    _objUpdateResponse = _detail.GetCustomer(CustomerId, LoggedInUserName, ParentUserId);
                }
                else
                {
                    // The expiry message, failed status and expiry status code are all taken from
                    // Resource, so clients can tell an expired token apart from other failures by
                    // the status code.
                    _objUpdateResponse.Message = Resource.TokenExpireMessage;
                    _objUpdateResponse.Status = Resource.StatusFailed;
                    _objUpdateResponse.StatusCode = Resource.TokenExpireStatusCode;
                }
                // Both the success path and the token-failure path are logged here, because this
                // line comes after the if/else.
                WriteLog("GetCustomer Response : " + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(_objUpdateResponse));
            }
            catch (Exception ex)
            {
                // If either the token check or the customer lookup throws, the response returned
                // is whatever had been assigned before the exception. Usually that is the empty
                // default.
                WriteLog("GetCustomer: " + Convert.ToString(ex.InnerException));
                WriteLog("GetCustomer Exception Message : " + Convert.ToString(ex.Message));
            }
            return _objUpdateResponse;
        }

        /// <summary>
        /// Uploads the file carried in the request to S3 and returns the same request object,
        /// updated with the outcome. Status becomes "Success" only after a confirmed upload,
        /// becomes "Failed" only on an exception, and otherwise keeps the value the caller sent.
        /// </summary>
        public FileUploadRequest S3BucketUpload(FileUploadRequest fileUploadRequest)
        {
            try
            {
                // When either the stream or the file name is missing, the upload is skipped and
                // the request is returned with its Status unchanged.
                if (fileUploadRequest.FileStream != null && fileUploadRequest.Filename != null)
                {
                    // S3Bucket.sendMyFileToS3 stores the stream under the given folder and file
                    // name and reports success as a boolean.
                    bool isDone = ElvaDor.Utility.S3Bucket.sendMyFileToS3(fileUploadRequest.FileStream, fileUploadRequest.Foldername, fileUploadRequest.Filename);
                    bool getResult = Convert.ToBoolean(isDone);
                    // A false result from the upload leaves Status, FilePath and FileStream
                    // exactly as the caller sent them.
                    if (getResult)
                    {
                        // The stream is cleared before returning, so the response does not carry
                        // the file content back to the caller.
                        fileUploadRequest.FileStream = null;
                        fileUploadRequest.Status = "Success";
                        // The public path is BucketPath from app settings, followed by the folder,
                        // a slash and the file name. For example, "root/" with folder "docs" and
                        // file "a.pdf" gives "root/docs/a.pdf". No separator is inserted after
                        // BucketPath, so that setting must supply its own.
                        fileUploadRequest.FilePath = System.Configuration.ConfigurationManager.AppSettings["BucketPath"] + fileUploadRequest.Foldername + "/" + fileUploadRequest.Filename;
                    }
                }
            }
            catch
            {
                // Any exception, including a failure to read the setting or a failed upload, is
                // reduced to the status "Failed" with nothing logged.
                fileUploadRequest.Status = "Failed";
            }
            // The request object itself is the response. Any fields the caller set are echoed back
            // alongside the new status and path.
            return fileUploadRequest;
        }
    }
}
