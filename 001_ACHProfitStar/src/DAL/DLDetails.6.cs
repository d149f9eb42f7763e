/*
 * Fetches ProfitStar transaction-reporting data over SOAP for one user and maps each returned
 * record into the application's own response types. Each public method looks up the user's stored
 * entity and location row, fills the request with the shared StoreId and StoreKey members, asks
 * for a fixed list of display fields, and copies the results field by field. GetHistoricalEvents
 * also writes every event to the ACHProfitStarReport table through SaveTransactionReport while it
 * builds its list, so one call both returns and persists rows. Both public methods log any
 * exception through ErrorLogging and return the list as built up to that point instead of
 * throwing.
 */
using ACHProfitStar.Entity;
using ACHProfitStar.ModelAch;
using ACHProfitStar.Utility;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Web.Script.Serialization;
using static ACHProfitStar.com.ProfitStarTransactionReporting.TransactionReportingSoapClient;

namespace ACHProfitStar.DAL
{
    public partial class DLDetails
    {
        /// <summary>
        /// Returns one GetHistoricalEventsResponse per event the service sends back, and saves each
        /// one as it goes. If anything throws before the loop, the result is an empty list; if it
        /// throws inside the loop, the result holds only the items added so far.
        /// </summary>
        public List<GetHistoricalEventsResponse> GetHistoricalEvents(GetHistoricalEventsReq objGetHistoricalEventsReq)
        {
            List<GetHistoricalEventsResponse> objHstdEvntList = new List<GetHistoricalEventsResponse>();
            try
            {
                // UserId is turned into a string to compare with the stored column, and
                // FirstOrDefault yields null when the user has no ProfitStar detail row.
                tblACHProfitStarDetail objDetails = EntitiesObj.tblACHProfitStarDetail.Where(x => x.UserId == objGetHistoricalEventsReq.UserId.ToString()).FirstOrDefault();
                // With no detail row, the request keeps whatever StoreId, StoreKey, EntityId and
                // locationIds the caller put in it, and those are sent to the service unchanged.
                if (!Equals(objDetails, null))
                {
                    // The store credentials come from the shared class members, not from the
                    // user's row; only the entity and location are per user.
                    objGetHistoricalEventsReq.StoreId = StoreId;
                    objGetHistoricalEventsReq.StoreKey = StoreKey;
                    // Convert.ToInt32 gives 0 for a null value and throws FormatException for
                    // non-numeric text, which the catch below logs.
                    objGetHistoricalEventsReq.EntityId = Convert.ToInt32(objDetails.EntityId);
                    objGetHistoricalEventsReq.locationIds = Convert.ToInt32(objDetails.LocationId);
                }

                // The parameterless generated client takes its endpoint and binding from
                // configuration, and a new one is made on every call.
                com.ProfitStarTransactionReporting.TransactionReportingSoapClient soapClient =
                    new com.ProfitStarTransactionReporting.TransactionReportingSoapClient();

                // Each name is parsed into a WSDisplayFields member, in this order; a name that
                // does not match the enum makes Enum.Parse throw, so the call logs and returns an
                // empty list. The anonymous pair only carries the parsed value through to the
                // array.
                com.ProfitStarTransactionReporting.WSDisplayFields[] requestedFields = new[] {
                    "Transaction_Status_Name ", "Payment_Type_Name", "Name_On_Account ", "Transaction_Number"
                , "Reference_Number", "Customer_Number", " Operation_Type_Name", "Location_Display_Name", "Total_Amount", "Auth_Response_Type_Name"
                , "Payment_Origin_Name", "Settlement_Status_Name", "Display_Account_Number", "Check_Number", "Cust_Field_1", "Cust_Field_2", "Cust_Field_3"
                , "Field_1", "Field_2", "Field_3", "Third_Party_Reference_Number", "Audit_User_Name", "Event_DateTime", "Event_Type_Name", "Event_Datastring"
                , "OwnerApplication", "ReceivingApplication", "OwnerAppReferenceId ", "ReturnCode", "Notice_Of_Change"

                }.Select(item => new { item, parsed = (com.ProfitStarTransactionReporting.WSDisplayFields)Enum.Parse(typeof(com.ProfitStarTransactionReporting.WSDisplayFields), item) })
                .Select(x => x.parsed).ToArray();

                // The event-type filter is a one-element array holding the __NONE member.
                com.ProfitStarTransactionReporting.WSTransactionEvent[] WSTEvents = new[] {
                        "__NONE"

                    }.Select(item => new { item, parsed = (com.ProfitStarTransactionReporting.WSTransactionEvent)Enum.Parse(typeof(com.ProfitStarTransactionReporting.WSTransactionEvent), item) })
               .Select(x => x.parsed).ToArray();

                // ServicePointManager is static, so this forces TLS 1.2 for every later outbound
                // connection in the process, not only this call.
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

                // Arguments are positional and must match the service signature in order. The
                // single location is wrapped in a one-element array, and the filters this code
                // does not set get null or the __NONE member. Convert.ToDateTime turns a null date
                // into DateTime.MinValue and throws on text it cannot parse.
                var return1 = soapClient.GetHistoricalEvents(
                    objGetHistoricalEventsReq.StoreId,
                    objGetHistoricalEventsReq.StoreKey,
                    objGetHistoricalEventsReq.EntityId,
                    requestedFields,
                    new[] { objGetHistoricalEventsReq.locationIds },
                    WSTEvents,
                    null,
                    null,
                    (com.ProfitStarTransactionReporting.WSPaymentType)Enum.Parse(typeof(com.ProfitStarTransactionReporting.WSPaymentType), "__NONE"),
                    null,
                    null,
                    (com.ProfitStarTransactionReporting.WSAuthResponseCode)Enum.Parse(typeof(com.ProfitStarTransactionReporting.WSAuthResponseCode), "__NONE"),
                    (com.ProfitStarTransactionReporting.WSOperationType)Enum.Parse(typeof(com.ProfitStarTransactionReporting.WSOperationType), "__NONE"),

                    Convert.ToDateTime(objGetHistoricalEventsReq.beginTransDate),
                    Convert.ToDateTime(objGetHistoricalEventsReq.endTransDate),
                    objGetHistoricalEventsReq.fromAmount,
                    objGetHistoricalEventsReq.toAmount
                    );


                var jsonObject = new JavaScriptSerializer().Serialize(return1);
                // A null result makes foreach throw NullReferenceException, which ends up in the
                // catch and gives an empty list.
                foreach (var item in return1)
                {
                    // Copies the service record across; CustomerField1 to 3 land in CustField1 to
                    // 3 and TransactionField1 to 3 in Field1 to 3.
                    GetHistoricalEventsResponse objHstdEvnt = new GetHistoricalEventsResponse();
                    objHstdEvnt.TransactionStatus = item.TransactionStatus;
                    objHstdEvnt.PaymentType = item.PaymentType;
                    objHstdEvnt.NameOnAccount = item.NameOnAccount;
                    objHstdEvnt.TransactionNumber = item.TransactionNumber;
                    objHstdEvnt.ReferenceNumber = item.ReferenceNumber;
                    objHstdEvnt.CustomerNumber = item.CustomerNumber;
                    objHstdEvnt.OperationType = item.OperationType;
                    objHstdEvnt.LocationName = item.LocationName;
                    objHstdEvnt.TotalAmount = item.TotalAmount;
                    objHstdEvnt.OwnerAppReferenceId = item.OwnerAppReferenceId;
                    objHstdEvnt.AuthResponse = item.AuthResponse;
                    objHstdEvnt.PaymentOrigin = item.PaymentOrigin;
                    objHstdEvnt.SettlementStatus = item.SettlementStatus;
                    objHstdEvnt.AccountNumber = item.AccountNumber;
                    objHstdEvnt.CheckNumber = item.CheckNumber;
                    objHstdEvnt.CustField1 = item.CustomerField1;
                    objHstdEvnt.CustField2 = item.CustomerField2;
                    objHstdEvnt.CustField3 = item.CustomerField3;
                    objHstdEvnt.Field1 = item.TransactionField1;
                    objHstdEvnt.Field2 = item.TransactionField2;
                    objHstdEvnt.Field3 = item.TransactionField3;
                    objHstdEvnt.ThirdPartyReferenceNumber = item.ThirdPartyReferenceNumber;
                    objHstdEvnt.AuditUserName = item.AuditUserName;
                    objHstdEvnt.EventDateTime = item.EventDateTime;
                    objHstdEvnt.EventType = item.EventType;
                    objHstdEvnt.EventDatastring = item.EventDatastring;
                    objHstdEvnt.OwnerApplication = item.OwnerApplication;
                    objHstdEvnt.ReturnCode = item.ReturnCode;
                    objHstdEvnt.ReceivingApplication = item.ReceivingApplication;

                    // The item is added before it is saved, so if the save throws, that item is
                    // still returned but the loop stops and later events are neither returned nor
                    // saved.
                    objHstdEvntList.Add(objHstdEvnt);
                    // Saves run once per event with no check for existing rows, so asking twice
                    // for the same date range inserts the same events again.
                    SaveTransactionReport(objHstdEvnt, objGetHistoricalEventsReq);
                }

            }
            catch (Exception ex)
            {
                // The exception is not rethrown, so a caller sees an empty or partial list and
                // cannot tell a failure from a range with no events.
                ErrorLogging.LogError(ex);
            }
            return objHstdEvntList;
        }
        /// <summary>
        /// Uses the same lookup, request filling and error handling as GetHistoricalEvents but
        /// calls the detail-report operation, which adds per-transaction data such as sequence,
        /// batch number and effective date. Nothing is saved to the database here.
        /// </summary>
        public List<GetHistoricalEventWithTransactionDetailReportResponse> GetHistoricalEventWithTransactionDetailReport(GetHistoricalEventWithTransactionDetailReportReq objGetHEventWithTransDetailReportReq)
        {
            List<GetHistoricalEventWithTransactionDetailReportResponse> objHstdEvntWithTransDetailReportList = new List<GetHistoricalEventWithTransactionDetailReportResponse>();
            try
            {
                // Same per-user lookup as above; no match leaves the caller's own identity values
                // in the request.
                tblACHProfitStarDetail objDetails = EntitiesObj.tblACHProfitStarDetail.Where(x => x.UserId == objGetHEventWithTransDetailReportReq.UserId.ToString()).FirstOrDefault();
                if (!Equals(objDetails, null))
                {
                    objGetHEventWithTransDetailReportReq.StoreId = StoreId;
                    objGetHEventWithTransDetailReportReq.StoreKey = StoreKey;
                    objGetHEventWithTransDetailReportReq.EntityId = Convert.ToInt32(objDetails.EntityId);
                    objGetHEventWithTransDetailReportReq.locationIds = Convert.ToInt32(objDetails.LocationId);
                }

                com.ProfitStarTransactionReporting.TransactionReportingSoapClient soapClient =
                    new com.ProfitStarTransactionReporting.TransactionReportingSoapClient();

                // This field list is parsed the same way and holds a __NONE entry; any name the
                // enum lacks makes the whole call return an empty list.
                com.ProfitStarTransactionReporting.WSDisplayFields[] requestedFields = new[] {
                    "Transaction_Status_Name ", "Payment_Type_Name", "Transaction_Number"
                , "Reference_Number", "Customer_Number", " Operation_Type_Name", "Location_Display_Name", "Total_Amount", "Auth_Response_Type_Name"
                , "Payment_Origin_Name", "Settlement_Status_Name", "Display_Account_Number", "Check_Number", "Cust_Field_1", "Cust_Field_2", "Cust_Field_3"
                , "Field_1", "Field_2", "Field_3", "Third_Party_Reference_Number", "Audit_User_Name", "Event_DateTime", "Event_Type_Name", "Event_Datastring"
                , "__NONE ","OwnerApplication", "ReceivingApplication", "OwnerAppReferenceId ", "ReturnCode", "Notice_Of_Change"

                }.Select(item => new { item, parsed = (com.ProfitStarTransactionReporting.WSDisplayFields)Enum.Parse(typeof(com.ProfitStarTransactionReporting.WSDisplayFields), item) })
                .Select(x => x.parsed).ToArray();

                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

                // Unlike GetHistoricalEvents, this operation takes a single event-type value
                // rather than an array, plus an extra face-fee type argument before the date
                // range.
                var return1 = soapClient.GetHistoricalEventWithTransactionDetailReport(
                
                    objGetHEventWithTransDetailReportReq.StoreId,
                    objGetHEventWithTransDetailReportReq.StoreKey,
                    objGetHEventWithTransDetailReportReq.EntityId,
                    requestedFields,
                    new[] { objGetHEventWithTransDetailReportReq.locationIds },
                    (com.ProfitStarTransactionReporting.WSTransactionEvent)Enum.Parse(typeof(com.ProfitStarTransactionReporting.WSTransactionEvent), "__NONE"),
                    null,
                    null,
                    (com.ProfitStarTransactionReporting.WSPaymentType)Enum.Parse(typeof(com.ProfitStarTransactionReporting.WSPaymentType), "__NONE"),
                    null,
                    null,
                    (com.ProfitStarTransactionReporting.WSAuthResponseCode)Enum.Parse(typeof(com.ProfitStarTransactionReporting.WSAuthResponseCode), "__NONE"),
                    (com.ProfitStarTransactionReporting.WSOperationType)Enum.Parse(typeof(com.ProfitStarTransactionReporting.WSOperationType), "__NONE"),
                    (com.ProfitStarTransactionReporting.WSFaceFeeType)Enum.Parse(typeof(com.ProfitStarTransactionReporting.WSFaceFeeType), "__None"),

                    Convert.ToDateTime(objGetHEventWithTransDetailReportReq.beginTransDate),
                    Convert.ToDateTime(objGetHEventWithTransDetailReportReq.endTransDate),
                   objGetHEventWithTransDetailReportReq.fromAmount,
                   objGetHEventWithTransDetailReportReq.toAmount
                    );

                // Each record is copied into a new response object and added to the list; the loop
                // ends early only if an exception is thrown.
                foreach (var item in return1)
                {
                    GetHistoricalEventWithTransactionDetailReportResponse objHstdEvntWThTransDetailReport = new GetHistoricalEventWithTransactionDetailReportResponse();
                    objHstdEvntWThTransDetailReport.SequenceID = item.SequenceId;
                    objHstdEvntWThTransDetailReport.TransactionDateTime = item.TransactionDateTime;
                    objHstdEvntWThTransDetailReport.BatchNumber = item.BatchNumber;
                    objHstdEvntWThTransDetailReport.OriginatedAs = item.OriginatedAs;
                    objHstdEvntWThTransDetailReport.IsDuplicate = item.IsDuplicate;
                    objHstdEvntWThTransDetailReport.EffectiveDate = item.EffectiveDate;
                    objHstdEvntWThTransDetailReport.FaceFeeType = item.FaceFeeType;
                    objHstdEvntWThTransDetailReport.TransactionStatus = item.TransactionStatus;
                    objHstdEvntWThTransDetailReport.PaymentType = item.PaymentType;
                    objHstdEvntWThTransDetailReport.NameOnAccount = item.NameOnAccount;
                    objHstdEvntWThTransDetailReport.TransactionNumber = item.TransactionNumber;
                    objHstdEvntWThTransDetailReport.ReferenceNumber = item.ReferenceNumber;
                    objHstdEvntWThTransDetailReport.CustomerNumber = item.CustomerNumber;
                    objHstdEvntWThTransDetailReport.OperationType = item.OperationType;
                    objHstdEvntWThTransDetailReport.LocationName = item.LocationName;
                    objHstdEvntWThTransDetailReport.TotalAmount = item.TotalAmount;
                    objHstdEvntWThTransDetailReport.OwnerAppReferenceId = item.OwnerAppReferenceId;
                    objHstdEvntWThTransDetailReport.AuthResponse = item.AuthResponse;
                    objHstdEvntWThTransDetailReport.PaymentOrigin = item.PaymentOrigin;
                    objHstdEvntWThTransDetailReport.SettlementStatus = item.SettlementStatus;
                    objHstdEvntWThTransDetailReport.AccountNumber = item.AccountNumber;
                    objHstdEvntWThTransDetailReport.TotalAmount = item.TotalAmount;
                    objHstdEvntWThTransDetailReport.CheckNumber = item.CheckNumber;
                    objHstdEvntWThTransDetailReport.CustField1 = item.CustomerField1;
                    objHstdEvntWThTransDetailReport.CustField2 = item.CustomerField2;
                    objHstdEvntWThTransDetailReport.CustField3 = item.CustomerField3;
                    objHstdEvntWThTransDetailReport.Field1 = item.TransactionField1;
                    objHstdEvntWThTransDetailReport.Field2 = item.TransactionField2;
                    objHstdEvntWThTransDetailReport.Field3 = item.TransactionField3;
                    objHstdEvntWThTransDetailReport.ThirdPartyReferenceNumber = item.ThirdPartyReferenceNumber;
                    objHstdEvntWThTransDetailReport.AuditUserName = item.AuditUserName;
                    objHstdEvntWThTransDetailReport.EventDateTime = item.EventDateTime;
                    objHstdEvntWThTransDetailReport.EventType = item.EventType;
                    objHstdEvntWThTransDetailReport.EventDatastring = item.EventDatastring;
                    objHstdEvntWThTransDetailReport.OwnerApplication = item.OwnerApplication;
                    objHstdEvntWThTransDetailReport.ReturnCode = item.ReturnCode;
                    objHstdEvntWThTransDetailReport.ReceivingApplication = item.ReceivingApplication;
                    objHstdEvntWithTransDetailReportList.Add(objHstdEvntWThTransDetailReport);
                }

            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            return objHstdEvntWithTransDetailReportList;
        }

        /// <summary>
        /// Inserts one ACHProfitStarReport row from a mapped event and the request that fetched it.
        /// The identity values come from the request, so after the lookup in GetHistoricalEvents
        /// they are the stored entity and location and the shared store credentials. Only the
        /// listed fields are stored; others on the response, such as EventDatastring and
        /// ReturnCode, are not.
        /// </summary>
        private void SaveTransactionReport(GetHistoricalEventsResponse objResponse, GetHistoricalEventsReq objGetHistoricalEventsReq)
        {
            // A separate context is opened and disposed for each row, so every event is committed
            // on its own, apart from EntitiesObj, and rows already saved stay saved if a later one
            // fails.
            using (ACHProfitStarEntities objEnty = new ACHProfitStarEntities())
            {
                ACHProfitStarReport objReport = new ACHProfitStarReport
                {
                    UserId = objGetHistoricalEventsReq.UserId,
                    StoreId = objGetHistoricalEventsReq.StoreId,
                    storeKey = objGetHistoricalEventsReq.StoreKey,
                    EntityId = objGetHistoricalEventsReq.EntityId,
                    locationIds = objGetHistoricalEventsReq.locationIds.ToString(),
                    AccountNumber = objResponse.AccountNumber,
                    AuditUserName = objResponse.AuditUserName,
                    AuthResponse = objResponse.AuthResponse,
                    CheckNumber = objResponse.CheckNumber,
                    CustField1 = objResponse.CustField1,
                    CustField2 = objResponse.CustField2,
                    CustField3 = objResponse.CustField3,
                    CustomerNumber = objResponse.CustomerNumber,
                    Field1 = objResponse.Field1,
                    Field2 = objResponse.Field2,
                    Field3 = objResponse.Field3,
                    LocationName = objResponse.LocationName,
                    NameOnAccount = objResponse.NameOnAccount,
                    OperationType = objResponse.OperationType,
                    OwnerAppReferenceId = objResponse.OwnerAppReferenceId,
                    OwnerApplication = objResponse.OwnerApplication,
                    PaymentOrigin = objResponse.PaymentOrigin,
                    PaymentType = objResponse.PaymentType,
                    ReceivingApplication = objResponse.ReceivingApplication,
                    ReferenceNumber = objResponse.ReferenceNumber,
                    SettlementStatus = objResponse.SettlementStatus,
                    ThirdPartyReferenceNumber = objResponse.ThirdPartyReferenceNumber,
                    TotalAmount = objResponse.TotalAmount,
                    TransactionNumber = objResponse.TransactionNumber,
                    TransactionStatus = objResponse.TransactionStatus,
                    EventDateTime = objResponse.EventDateTime,
                    EventType = objResponse.EventType

                };
                // SaveChanges commits right away; any exception it throws goes up to the caller's
                // try block, which stops the event loop.
                objEnty.ACHProfitStarReport.Add(objReport);
                objEnty.SaveChanges();
            }
        }
    }
}
