/*
 * Connects the application's ACH request models to two generated SOAP clients: RDCWebServiceClient
 * for items and data fields, and TransactionReportingSoapClient for historical events. It also
 * writes check images to disk. Each service method copies fields from the incoming model into a
 * service request and sets ServicePointManager to TLS 1.2 just before the call. It then maps the
 * reply back into an application model and logs the serialized objects through MaskCredentials.
 * Every method catches all exceptions, logs them with ErrorLogging and returns whatever it has
 * built so far, so callers get empty or partly filled results instead of exceptions. The two
 * historical-event methods share a fixed report setup and rely on the StoreId, StoreKey and
 * EntitiesObj members of this partial class.
 */
using ACHProfitStar.Entity;
using ACHProfitStar.ModelAch;
using ACHProfitStar.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Hosting;
using System.Net;
using System.IO;
using System.Drawing;
using System.Text.RegularExpressions;
using ACHProfitStar.com.ProfitStarTransactionReporting;
using ACHProfitStar.com.ProfitStarmRDC;
using System.Web.Script.Serialization;

namespace ACHProfitStar.DAL
{
    public partial class DLDetails
    {
        /// <summary>
        /// Sends one GetItems call for a batch and returns the application's GetItemsResponse. If
        /// anything throws, the returned object is still non-null but may have none of its fields
        /// set.
        /// </summary>
        public ACHProfitStar.ModelAch.GetItemsResponse GetItems(ACHProfitStar.ModelAch.GetItemsRequest objGetItemRequest)
        {
            // Write index into the mapped item array; it advances once per service item, so mapped
            // items keep the service's order.
            long i = 0;
            ErrorLogging.LogInfo("GetItem API response : objGetItemRequest");
            // Logs the caller's model before any mapping, passing it through MaskCredentials
            // because it carries PhoneKey and SecurityToken.
            ErrorLogging.LogInfo(MaskCredentials(new JavaScriptSerializer().Serialize(objGetItemRequest)));

            ACHProfitStar.ModelAch.GetItemsResponse objGetItemsResponse = new ACHProfitStar.ModelAch.GetItemsResponse();
            try
            {
                RDCWebServiceClient objRDCWebServiceClient = new RDCWebServiceClient("RDCWebService.Soap.SecureWebHttpBinding");
                ACHProfitStar.com.ProfitStarmRDC.GetItemsRequest objRequest = new ACHProfitStar.com.ProfitStarmRDC.GetItemsRequest();
                TokenCredentials objTokenCredentials = new TokenCredentials();


                objRequest.RequestId = objGetItemRequest.RequestId;
                // A null RequestDate falls back to the current local time; any other value goes
                // through Convert.ToDateTime, which throws on an unparseable value and so ends the
                // method in the catch block.
                objRequest.RequestDate = objGetItemRequest.RequestDate == null ? DateTime.Now : Convert.ToDateTime(objGetItemRequest.RequestDate);
                objRequest.BatchReference = objGetItemRequest.BatchReference;
                objTokenCredentials.PhoneKey = objGetItemRequest.PhoneKey;
                objTokenCredentials.SecurityToken = objGetItemRequest.SecurityToken;
                objRequest.Credentials = objTokenCredentials;

                ErrorLogging.LogInfo("GetItems API response : objRequest");
                ErrorLogging.LogInfo(MaskCredentials(new JavaScriptSerializer().Serialize(objRequest)));

                // Set process-wide on ServicePointManager, so it affects every later outgoing
                // connection in the app domain, not just this client.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                // If the service returns null, the next line throws; the catch block then returns
                // a response with no result fields copied.
                ACHProfitStar.com.ProfitStarmRDC.GetItemsResponse result = objRDCWebServiceClient.GetItems(objRequest);
                // The items branch and the validation branch are exclusive: validation messages
                // are read only when Items is null.
                if (!object.Equals(result.Items, null))
                {
                    ACHProfitStar.com.ProfitStarmRDC.Item[] objspGetItems = result.Items;
                    // Sized to the service array, so an empty Items array yields an empty,
                    // non-null Item array on the response.
                    ACHProfitStar.ModelAch.Items[] objItems = new ACHProfitStar.ModelAch.Items[objspGetItems.Count()];

                    foreach (ACHProfitStar.com.ProfitStarmRDC.Item objspItems in objspGetItems)
                    {
                        ACHProfitStar.ModelAch.Items objItemsRespose = new ACHProfitStar.ModelAch.Items();
                        objItemsRespose.Amount = objspItems.Amount;
                        objItemsRespose.BatchReference = objspItems.BatchReference;
                        objItemsRespose.ItemReference = objspItems.ItemReference;
                        objItemsRespose.TransactionReferenceNumber = objspItems.TransactionReferenceNumber;
                        objItemsRespose.IQAStatus = objspItems.IQAStatus;
                        objItemsRespose.Status = objspItems.Status;
                        objItemsRespose.StatusDescription = objspItems.StatusDescription;
                        objItemsRespose.ProcessingStatus = objspItems.ProcessingStatus;
                        objItemsRespose.ProcessingStatusDescription = objspItems.ProcessingStatusDescription;
                        // Events stay null on the mapped item when the service sends none;
                        // otherwise each event's Date and Description are copied in order into an
                        // array of the same length.
                        if (!object.Equals(objspItems.Events, null))
                        {
                            ACHProfitStar.com.ProfitStarmRDC.Event[] objspEvents = objspItems.Events;
                            GetItemEvents[] objEvents = new GetItemEvents[objspEvents.Count()];
                            int eveCnt = 0;
                            foreach (ACHProfitStar.com.ProfitStarmRDC.Event objspEvent in objspEvents)
                            {
                                GetItemEvents objEvent = new GetItemEvents();
                                objEvent.Date = objspEvent.Date;
                                objEvent.Description = objspEvent.Description;
                                objEvents[eveCnt] = objEvent;
                                eveCnt++;
                            }
                            objItemsRespose.Event = objEvents;
                        }
                        objItems[i] = objItemsRespose;
                        i++;
                    }
                    objGetItemsResponse.Item = objItems;
                    // Refreshed credentials are copied back only on the items path, so the caller
                    // gets a new PhoneKey and SecurityToken only when Items is present.
                    if (!object.Equals(result.Credentials, null))
                    {
                        objGetItemsResponse.PhoneKey = result.Credentials.PhoneKey;
                        objGetItemsResponse.SecurityToken = result.Credentials.SecurityToken;
                    }
                }
                else if (!object.Equals(result.ValidationResults, null) && result.ValidationResults.Length > 0)
                {
                    // Only the first validation message is surfaced; any further validation
                    // results are dropped.
                    objGetItemsResponse.ErrorMessage = result.ValidationResults[0].Message;
                }
                // RequestId, ResultCode and ResultMessage are copied on both paths, including when
                // Items and ValidationResults are both null.
                objGetItemsResponse.RequestId = result.RequestId;

                objGetItemsResponse.ResultCode = result.ResultCode;
                objGetItemsResponse.ResultMessage = result.ResultMessage;

                string Finalresult = new JavaScriptSerializer().Serialize(result);
                string jsonObjData = new JavaScriptSerializer().Serialize(objGetItemsResponse);
                ErrorLogging.LogInfo("GetItems API response : result");
                ErrorLogging.LogInfo(MaskCredentials(new JavaScriptSerializer().Serialize(result)));
            }
            catch (Exception ex)
            {
                // Swallowed after logging, so the method falls through to log and return whatever
                // objGetItemsResponse holds at this point.
                ErrorLogging.LogError(ex);
            }

            // Runs on success and on failure, so the final response object is logged in both
            // cases.
            ErrorLogging.LogInfo("GetItems API response : objGetItemsResponse");
            ErrorLogging.LogInfo(MaskCredentials(new JavaScriptSerializer().Serialize(objGetItemsResponse)));

            return objGetItemsResponse;
        }

        /// <summary>
        /// Fetches the data fields defined for a location. Fields are collected into objDataFields
        /// and returned in datFields with the credentials and result values. Failures are logged
        /// and swallowed.
        /// </summary>
        public GetDataFieldResponse GetDataFields(ACHProfitStar.ModelAch.GetDataFieldsRequest objGetDataFieldsRequest)
        {
            ErrorLogging.LogInfo("Entered  Get Data fields API");
            GetDataFieldResponse objGetDataFieldResponse = new GetDataFieldResponse();
            List<DataFields> objDataFields = new List<DataFields>();

            try
            {
                RDCWebServiceClient objRDCWebServiceClient = new RDCWebServiceClient("RDCWebService.Soap.SecureWebHttpBinding");
                ACHProfitStar.com.ProfitStarmRDC.GetDataFieldsRequest objRequest = new ACHProfitStar.com.ProfitStarmRDC.GetDataFieldsRequest();
                TokenCredentials objTokenCredentials = new TokenCredentials();


                objRequest.RequestId = objGetDataFieldsRequest.RequestId;
                // Unlike GetItems, the request date is always the current local time and ignores
                // any date on the caller's model.
                objRequest.RequestDate = DateTime.Now;
                objRequest.LocationReference = objGetDataFieldsRequest.LocationReference;
                objTokenCredentials.PhoneKey = objGetDataFieldsRequest.PhoneKey;
                objTokenCredentials.SecurityToken = objGetDataFieldsRequest.SecurityToken;
                objRequest.Credentials = objTokenCredentials;

                ErrorLogging.LogInfo("Response log Get Data fields API" + MaskCredentials(new JavaScriptSerializer().Serialize(objRequest)));
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                // A null reply is tolerated here: the mapping block below is skipped and the
                // caller gets an empty response.
                GetDataFieldsResponse result = objRDCWebServiceClient.GetDataFields(objRequest);

                string jsonObjData;

                // When result is null, datFields, credentials and result fields all stay at their
                // defaults.
                if (!object.Equals(result, null))
                {
                    if (!object.Equals(result.DataFields, null) && result.DataFields.Length > 0)
                    {
                        foreach (DataField objDataField in result.DataFields)
                        {
                            DataFields objRdcDataField = new DataFields();

                            objRdcDataField.FieldName = objDataField.FieldName;
                            objRdcDataField.FieldType = Convert.ToString(objDataField.FieldType);
                            objRdcDataField.IsRequired = objDataField.IsRequired;
                            objRdcDataField.Text = objDataField.Text;
                            objRdcDataField.Validation = objDataField.Validation;
                            objRdcDataField.ValidationMessage = objDataField.ValidationMessage;
                            objRdcDataField.Value = objDataField.Value;

                            objDataFields.Add(objRdcDataField);
                        }
                    }
                    // Set whenever a reply exists, so a reply without fields gives an empty array
                    // rather than null.
                    objGetDataFieldResponse.datFields = objDataFields.ToArray();
                    if (!object.Equals(result.Credentials, null))
                    {
                        objGetDataFieldResponse.PhoneKey = result.Credentials.PhoneKey;
                        objGetDataFieldResponse.SecurityToken = result.Credentials.SecurityToken;
                    }
                    objGetDataFieldResponse.RequestId = result.RequestId;
                    // Result is an enum or value on the service side and is flattened to its
                    // string name with Convert.ToString.
                    objGetDataFieldResponse.Result = Convert.ToString(result.Result);
                    objGetDataFieldResponse.ResultCode = result.ResultCode;

                    objGetDataFieldResponse.RequestId = result.RequestId;
                    objGetDataFieldResponse.ResultMessage = result.ResultMessage;
                    // A validation message replaces the service's ResultMessage; only the first
                    // entry is used.
                    if (!object.Equals(result.ValidationResults, null) && result.ValidationResults.Length > 0)
                    {
                        objGetDataFieldResponse.ResultMessage = result.ValidationResults[0].Message;
                    }


                }
                // Serializes the raw reply even when it is null, so the log line shows the literal
                // JSON null in that case.
                jsonObjData = new JavaScriptSerializer().Serialize(result);
                ErrorLogging.LogInfo("Response log Get Data fields API" + MaskCredentials(jsonObjData));
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            ErrorLogging.LogInfo("Exiting  Get Data fields API");
            return objGetDataFieldResponse;
        }

        /// <summary>
        /// Looks up the caller's entity and location by user, then requests historical events for
        /// the date and amount range and flattens each WSEventReport into a
        /// GetHistoricalEventsResponse.
        /// </summary>
        public List<GetHistoricalEventsResponse> GetHistoricalEventsACH(GetHistoricalEventsReq objGetHistoricalEventsReq)
        {
            List<GetHistoricalEventsResponse> lstEventReport = new List<GetHistoricalEventsResponse>();

            try
            {
                // UserId is compared as a string to the table column; only the first matching row
                // is used.
                var entityDetails = EntitiesObj.tblACHProfitStarDetail.Where(x => x.UserId == objGetHistoricalEventsReq.UserId.ToString()).FirstOrDefault();
                if (!object.Equals(entityDetails, null))
                {
                    // Store credentials come from this instance, not from the caller, but only
                    // when a detail row exists; otherwise the request's own StoreId, StoreKey,
                    // EntityId and locationIds are used unchanged.
                    objGetHistoricalEventsReq.StoreId = this.StoreId;
                    objGetHistoricalEventsReq.StoreKey = this.StoreKey;
                    objGetHistoricalEventsReq.EntityId = Convert.ToInt32(entityDetails.EntityId);
                    objGetHistoricalEventsReq.locationIds = Convert.ToInt32(entityDetails.LocationId);
                }

                TransactionReportingSoapClient _TransactionReportingClient = new TransactionReportingSoapClient();

                // The names here must match WSDisplayFields member names: Enum.Parse throws on any
                // unknown name, which sends the whole call to the catch block and returns an empty
                // list.
                var _displayFieldsString = new[] { "Transaction_Status_Name " , "Payment_Type_Name", "Name_On_Account ", "Transaction_Number", "Reference_Number", "Customer_Number", " Operation_Type_Name", "Location_Display_Name", "Total_Amount", "Auth_Response_Type_Name", "Payment_Origin_Name", "Settlement_Status_Name", "Display_Account_Number", "Check_Number", "Cust_Field_1", "Cust_Field_2", "Cust_Field_3", "Field_1", "Field_2", "Field_3", "Third_Party_Reference_Number", "Audit_User_Name", "Event_DateTime", "Event_Type_Name", "Event_Datastring", "OwnerApplication", "ReceivingApplication", "OwnerAppReferenceId ", "ReturnCode", "Notice_Of_Change" };
                var _eventTypeNameString = new[] { "__NONE" };
                // Converts each display-field name to its enum value; the anonymous pair is
                // discarded and only the parsed values are kept, in array order.
                var displayFields = _displayFieldsString.Select(item => new { item, parsed = (WSDisplayFields)Enum.Parse(typeof(WSDisplayFields), item) }).Select(x => x.parsed).ToArray();
                var eventtypes = _eventTypeNameString.Select(item => new { item, parsed = (WSTransactionEvent)Enum.Parse(typeof(WSTransactionEvent), item) }).Select(x => x.parsed).ToArray();
                // The report is limited to exactly one location, the one resolved above.
                int[] locations = new[] { objGetHistoricalEventsReq.locationIds };

                long storeId = objGetHistoricalEventsReq.StoreId;
                string storeKey = objGetHistoricalEventsReq.StoreKey;
                int entityid = objGetHistoricalEventsReq.EntityId;
                int[] locationIds = locations;
                var _displayFields = displayFields;
                var _eventTypeName = eventtypes;
                // Null arrays and the __NONE enum values below are passed for filters the report
                // does not narrow by.
                WSTransactionStatus[] _transactionStatus = null;
                WSSettlementType[] _settlementType = null;
                var _paymentType = (WSPaymentType)Enum.Parse(typeof(WSPaymentType), "__NONE");
                WSPaymentOrigin[] _paymentOrigin = null;
                WSSettlementStatus[] _settlementStatus = null;
                var _authResponse = (WSAuthResponseCode)Enum.Parse(typeof(WSAuthResponseCode), "__NONE");
                var _operationType = (WSOperationType)Enum.Parse(typeof(WSOperationType), "__NONE");
                // Convert.ToDateTime gives DateTime.MinValue for a null input and throws on text
                // it cannot parse.
                DateTime _beginDate = Convert.ToDateTime(objGetHistoricalEventsReq.beginTransDate);
                DateTime _endDate = Convert.ToDateTime(objGetHistoricalEventsReq.endTransDate);

                // Amount bounds are forwarded as strings, exactly as the caller supplied them.
                string fromAmount = objGetHistoricalEventsReq.fromAmount;
                string toAmount = objGetHistoricalEventsReq.toAmount;

                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                // The arguments must follow the order of the generated GetHistoricalEvents
                // signature, and most are positional values of the same type. Reordering storeId,
                // entityid or the date pair would still compile but would query with the wrong
                // values.
                WSEventReport[] results = _TransactionReportingClient.GetHistoricalEvents(
                    storeId,
                    storeKey,
                    entityid,
                    _displayFields,
                    locationIds,
                    _eventTypeName,
                    _transactionStatus,
                    _settlementType,
                    _paymentType,
                    _paymentOrigin,
                    _settlementStatus,
                    _authResponse,
                    _operationType,
                    _beginDate,
                    _endDate,
                    fromAmount,
                    toAmount
                );


                var jsonEventResult = new JavaScriptSerializer().Serialize(results);

                // A null results array makes this loop throw; an exception during mapping returns
                // the events already added before it.
                foreach (var eventData in results)
                {

                    GetHistoricalEventsResponse _Response = new GetHistoricalEventsResponse();
                    _Response.TransactionStatus = eventData.TransactionStatus;
                    _Response.PaymentType = eventData.PaymentType;
                    _Response.NameOnAccount = eventData.NameOnAccount;
                    _Response.TransactionNumber = eventData.TransactionNumber;
                    _Response.ReferenceNumber = eventData.ReferenceNumber;
                    _Response.CustomerNumber = eventData.CustomerNumber;
                    _Response.OperationType = eventData.OperationType;

                    _Response.LocationName = eventData.LocationName;
                    _Response.TotalAmount = eventData.TotalAmount;
                    _Response.OwnerAppReferenceId = eventData.OwnerAppReferenceId;

                    _Response.AuthResponse = eventData.AuthResponse;
                    _Response.PaymentOrigin = eventData.PaymentOrigin;
                    _Response.SettlementStatus = eventData.SettlementStatus;
                    _Response.AccountNumber = eventData.AccountNumber;
                    _Response.CheckNumber = eventData.CheckNumber;
                    // The service names these CustomerField and TransactionField; they map to
                    // CustField and Field on the application model.
                    _Response.CustField1 = eventData.CustomerField1;
                    _Response.CustField2 = eventData.CustomerField2;
                    _Response.CustField3 = eventData.CustomerField3;
                    _Response.Field1 = eventData.TransactionField1;
                    _Response.Field2 = eventData.TransactionField2;
                    _Response.Field3 = eventData.TransactionField3;
                    _Response.ThirdPartyReferenceNumber = eventData.ThirdPartyReferenceNumber;
                    _Response.AuditUserName = eventData.AuditUserName;
                    _Response.EventDateTime = eventData.EventDateTime;
                    _Response.EventType = eventData.EventType;
                    _Response.EventDatastring = eventData.EventDatastring;
                    _Response.OwnerApplication = eventData.OwnerApplication;
                    _Response.ReturnCode = eventData.ReturnCode;
                    _Response.ReceivingApplication = eventData.ReceivingApplication;
                    lstEventReport.Add(_Response);
                }
            }

            catch (Exception ex)
            {
                // Errors are logged and swallowed, so an empty list can mean either no events or a
                // failed call.
                ErrorLogging.LogError(ex);
            }
            return lstEventReport;
        }
        /// <summary>
        /// Same report as GetHistoricalEventsACH, except the caller supplies EntityId and
        /// locationIds directly and no database lookup is made.
        /// </summary>
        public List<GetHistoricalEventsResponse> GetHistoricalEventsACHWithEidAndLid(GetHistoricalEventsReq objGetHistoricalEventsReq)
        {
            List<GetHistoricalEventsResponse> lstEventReport = new List<GetHistoricalEventsResponse>();
            try
            {
                // Instance store credentials replace the caller's only when both EntityId and
                // locationIds are non-zero. If either is zero, the request's own StoreId and
                // StoreKey are sent as given.
                if (objGetHistoricalEventsReq.EntityId != 0 && objGetHistoricalEventsReq.locationIds != 0)
                {
                    objGetHistoricalEventsReq.StoreId = this.StoreId;
                    objGetHistoricalEventsReq.StoreKey = this.StoreKey;
                }

                TransactionReportingSoapClient _TransactionReportingClient = new TransactionReportingSoapClient();

                var _displayFieldsString = new[] { "Transaction_Status_Name " , "Payment_Type_Name", "Name_On_Account ", "Transaction_Number", "Reference_Number", "Customer_Number", " Operation_Type_Name", "Location_Display_Name", "Total_Amount", "Auth_Response_Type_Name", "Payment_Origin_Name", "Settlement_Status_Name", "Display_Account_Number", "Check_Number", "Cust_Field_1", "Cust_Field_2", "Cust_Field_3", "Field_1", "Field_2", "Field_3", "Third_Party_Reference_Number", "Audit_User_Name", "Event_DateTime", "Event_Type_Name", "Event_Datastring", "OwnerApplication", "ReceivingApplication", "OwnerAppReferenceId ", "ReturnCode", "Notice_Of_Change" };
                var _eventTypeNameString = new[] { "__NONE" };
                // Same parse-or-throw rule as in GetHistoricalEventsACH: any name missing from
                // WSDisplayFields ends the call with an empty list.
                var displayFields = _displayFieldsString.Select(item => new { item, parsed = (WSDisplayFields)Enum.Parse(typeof(WSDisplayFields), item) }).Select(x => x.parsed).ToArray();
                var eventtypes = _eventTypeNameString.Select(item => new { item, parsed = (WSTransactionEvent)Enum.Parse(typeof(WSTransactionEvent), item) }).Select(x => x.parsed).ToArray();
                int[] locations = new[] { objGetHistoricalEventsReq.locationIds };

                long storeId = objGetHistoricalEventsReq.StoreId;
                string storeKey = objGetHistoricalEventsReq.StoreKey;
                int entityid = objGetHistoricalEventsReq.EntityId;
                int[] locationIds = locations;
                var _displayFields = displayFields;
                var _eventTypeName = eventtypes;
                WSTransactionStatus[] _transactionStatus = null;
                WSSettlementType[] _settlementType = null;
                var _paymentType = (WSPaymentType)Enum.Parse(typeof(WSPaymentType), "__NONE");
                WSPaymentOrigin[] _paymentOrigin = null;
                WSSettlementStatus[] _settlementStatus = null;
                var _authResponse = (WSAuthResponseCode)Enum.Parse(typeof(WSAuthResponseCode), "__NONE");
                var _operationType = (WSOperationType)Enum.Parse(typeof(WSOperationType), "__NONE");
                DateTime _beginDate = Convert.ToDateTime(objGetHistoricalEventsReq.beginTransDate);
                DateTime _endDate = Convert.ToDateTime(objGetHistoricalEventsReq.endTransDate);

                string fromAmount = objGetHistoricalEventsReq.fromAmount;
                string toAmount = objGetHistoricalEventsReq.toAmount;

                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                // Same positional argument order as the other historical call; the two must change
                // together if the service signature changes.
                WSEventReport[] results1 = _TransactionReportingClient.GetHistoricalEvents(
                    storeId,
                    storeKey,
                    entityid,
                    _displayFields,
                    locationIds,
                    _eventTypeName,
                    _transactionStatus,
                    _settlementType,
                    _paymentType,
                    _paymentOrigin,
                    _settlementStatus,
                    _authResponse,
                    _operationType,
                    _beginDate,
                    _endDate,
                    fromAmount,
                    toAmount
                );


                var jsonEventResult1 = new JavaScriptSerializer().Serialize(results1);

                // Mapping is identical to GetHistoricalEventsACH, so a field added to the response
                // model needs adding in both loops.
                foreach (var eventData in results1)
                {

                    GetHistoricalEventsResponse _Response = new GetHistoricalEventsResponse();
                    _Response.TransactionStatus = eventData.TransactionStatus;
                    _Response.PaymentType = eventData.PaymentType;
                    _Response.NameOnAccount = eventData.NameOnAccount;
                    _Response.TransactionNumber = eventData.TransactionNumber;
                    _Response.ReferenceNumber = eventData.ReferenceNumber;
                    _Response.CustomerNumber = eventData.CustomerNumber;
                    _Response.OperationType = eventData.OperationType;

                    _Response.LocationName = eventData.LocationName;
                    _Response.TotalAmount = eventData.TotalAmount;
                    _Response.OwnerAppReferenceId = eventData.OwnerAppReferenceId;

                    _Response.AuthResponse = eventData.AuthResponse;
                    _Response.PaymentOrigin = eventData.PaymentOrigin;
                    _Response.SettlementStatus = eventData.SettlementStatus;
                    _Response.AccountNumber = eventData.AccountNumber;
                    _Response.CheckNumber = eventData.CheckNumber;
                    _Response.CustField1 = eventData.CustomerField1;
                    _Response.CustField2 = eventData.CustomerField2;
                    _Response.CustField3 = eventData.CustomerField3;
                    _Response.Field1 = eventData.TransactionField1;
                    _Response.Field2 = eventData.TransactionField2;
                    _Response.Field3 = eventData.TransactionField3;
                    _Response.ThirdPartyReferenceNumber = eventData.ThirdPartyReferenceNumber;
                    _Response.AuditUserName = eventData.AuditUserName;
                    _Response.EventDateTime = eventData.EventDateTime;
                    _Response.EventType = eventData.EventType;
                    _Response.EventDatastring = eventData.EventDatastring;
                    _Response.OwnerApplication = eventData.OwnerApplication;
                    _Response.ReturnCode = eventData.ReturnCode;
                    _Response.ReceivingApplication = eventData.ReceivingApplication;
                    lstEventReport.Add(_Response);
                }
            }

            catch (Exception ex)
            {
                // Failures return the list as built so far, which is empty when the service call
                // itself failed.
                ErrorLogging.LogError(ex);
            }
            return lstEventReport;
        }
        /// <summary>
        /// Decodes a base64 check image and saves it as JPEG under MRDCCheckImages in the web app.
        /// Returns the bare file name, or an empty string if decoding or naming fails.
        /// </summary>
        public string MRDCBase64ToImage(string base64String, string batchRef, bool IsFrontImage)
        {
            string fileName = string.Empty;
            try
            {
                //Convert Base64 String to byte[]
                byte[] imageBytes = Convert.FromBase64String(base64String);

                // The prefix separates front and rear images of the same batch, so both can be
                // saved without overwriting each other.
                string imageType = IsFrontImage ? "Fr_" : "Re_";

                //Image Name Concatenation 
                //BatchReference Minimum Length should be 6
                batchRef = batchRef.Substring(batchRef.Length - 6, 6);
                // Built from the last six characters of batchRef. For "ABC1234567" as a front
                // image, that gives "image_Fr_234567.jpeg". A batchRef shorter than six characters
                // makes Substring throw before fileName is set, so an empty string is returned.
                fileName = "image_" + imageType + batchRef + ".jpeg";

                //Save Base64 Image to Local Server
                string mrdcCheckImagePath = HostingEnvironment.MapPath("\\MRDCCheckImages\\" + fileName);
                ErrorLogging.LogTrace("MRDCBase64FromImage Conversion Path: " + mrdcCheckImagePath);

                // Saving to the same path overwrites the earlier file for any batch whose last six
                // characters match.
                using (MemoryStream ms = new MemoryStream(imageBytes, 0, imageBytes.Length))
                {
                    //Memory Stream to Image
                    ms.Write(imageBytes, 0, imageBytes.Length);
                    // FromStream with validation enabled throws for bytes that are not a readable
                    // image; that is logged and the method still returns fileName, now set.
                    System.Drawing.Image image = System.Drawing.Image.FromStream(ms, true);
                    ms.Flush();
                    // Always re-encodes as JPEG, whatever format the decoded bytes were in.
                    image.Save(mrdcCheckImagePath, System.Drawing.Imaging.ImageFormat.Jpeg);
                }
            }
            catch (Exception ex)
            {
                // Not rethrown, so a caller sees only the returned name and cannot tell from it
                // alone whether the file was written.
                ErrorLogging.LogError(ex);
            }
            // A file name is returned, not a full path; callers must combine it with the
            // MRDCCheckImages folder themselves.
            return fileName;
        }

    }
}
