/*
 * Wraps three queries to a remote transaction-reporting SOAP service, plus one database save, for
 * the data-access class. Each public report method first looks up the caller's row in
 * tblACHProfitStarDetail by user id. It then overwrites the request's store credentials and entity
 * id with stored values; the two filtered reports also overwrite the location. Next it builds the
 * service arguments, sets TLS 1.2, calls the service and copies each returned record into a
 * response object. The report methods share the class's EntitiesObj context and its StoreId and
 * StoreKey members, while the save method opens its own context. Errors in a report method are
 * logged and swallowed, so the caller gets whatever list was built before the failure.
 */
using ACHProfitStar.com.ProfitStarTransactionReporting;
using ACHProfitStar.Entity;
using ACHProfitStar.ModelAch;
using ACHProfitStar.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace ACHProfitStar.DAL
{
    public partial class DLDetails
    {
        #region CreditsandDebitsTransactionDetailReport

        /// <summary>
        /// Returns one response per settlement batch record the service reports for the request's
        /// batch. The request object is changed in place: when a stored row exists, its storeId,
        /// storeKey and entityId are replaced, so the caller sees the stored values after the call.
        /// Without a stored row, the request's own credentials are sent unchanged.
        /// </summary>
        public List<CreditsandDebitsTransactionDetailReportResponse> CreditsandDebitsTransactionDetailReport(CreditsandDebitsTransactionDetailReportReq objCreditsandDebitsTransactionDetailReportReq)
        {
            // Created before the try so it is returned even when a later step throws; a failure
            // partway through the loop keeps the items already added.
            List<CreditsandDebitsTransactionDetailReportResponse> objCreditsandDebitsTransactionDetailReport = new List<CreditsandDebitsTransactionDetailReportResponse>();
            try
            {
                // The column is compared with the request's id turned into a string.
                // FirstOrDefault takes the first matching row and gives null when the user has
                // none, which skips the block below.
                var objtblACHProfitStarDetail = EntitiesObj.tblACHProfitStarDetail.Where(x => x.UserId == objCreditsandDebitsTransactionDetailReportReq.UserId.ToString()).FirstOrDefault();
                if (!object.Equals(objtblACHProfitStarDetail, null))
                {
                    // Store credentials come from the class's StoreId and StoreKey members, not
                    // from the row; only the entity id is read per user.
                    objCreditsandDebitsTransactionDetailReportReq.storeId = StoreId;
                    objCreditsandDebitsTransactionDetailReportReq.storeKey = StoreKey;
                    // Convert.ToInt32 turns a null EntityId into 0, so the service is then called
                    // with entity 0; text that is not a number throws FormatException, which the
                    // catch below logs.
                    objCreditsandDebitsTransactionDetailReportReq.entityId = Convert.ToInt32(objtblACHProfitStarDetail.EntityId);
                }
                var objTransactionReportingSoapClient  = new TransactionReportingSoapClient();


                // The values are read back from the request after the lookup, so the service call
                // uses the stored values when a row was found; batchId always comes from the
                // caller.
                long storeId = objCreditsandDebitsTransactionDetailReportReq.storeId;
                string storeKey = objCreditsandDebitsTransactionDetailReportReq.storeKey;
                int entityId = objCreditsandDebitsTransactionDetailReportReq.entityId;
                long batchId = objCreditsandDebitsTransactionDetailReportReq.batchId;
                // ServicePointManager.SecurityProtocol is process-wide, so this limits every later
                // outgoing connection in the process to TLS 1.2, not just this client. It must be
                // set before the call below because the protocol is chosen when the connection
                // opens.
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                // If the service returns null rather than an empty array, the foreach throws
                // NullReferenceException, which is caught and logged, and an empty list is
                // returned.
                var result = objTransactionReportingSoapClient.CreditsandDebitsTransactionDetailReport(storeId, storeKey, entityId, batchId);
                // Each batch record becomes one response object. Enum values such as EntryType are
                // stored by their member names through ToString, so the response carries text
                // rather than the service's enum types.
                foreach (WSSettlementBatch item in result)
                {                    
                    CreditsandDebitsTransactionDetailReportResponse objCreditsandDebitsTransactionDetail = new CreditsandDebitsTransactionDetailReportResponse();
                    // Writes go straight into the nested WSSettlementBatchData object; if the
                    // response type leaves it null, this line throws and the catch ends the loop.
                    objCreditsandDebitsTransactionDetail.WSSettlementBatchData.EntryType = item.EntryType.ToString();
                    objCreditsandDebitsTransactionDetail.WSSettlementBatchData.BatchDescription = item.BatchDescription;
                    objCreditsandDebitsTransactionDetail.WSSettlementBatchData.Reason = item.Reason;
                    objCreditsandDebitsTransactionDetail.WSSettlementBatchData.Amount = item.Amount;


                    // Detail values are read from item.transactionDetails. A record whose details
                    // are null throws here, which stops the loop while keeping the records mapped
                    // so far.
                    objCreditsandDebitsTransactionDetail.WSSettlementBatchData.WSTransactionDetailData.EntityId = item.transactionDetails.EntityId;
                    objCreditsandDebitsTransactionDetail.WSSettlementBatchData.WSTransactionDetailData.LocationId = item.transactionDetails.LocationId;
                    objCreditsandDebitsTransactionDetail.WSSettlementBatchData.WSTransactionDetailData.CustomerNumber = item.transactionDetails.CustomerNumber;
                    // PaymentOrigin and the other enum-typed detail fields become their names,
                    // while ids, dates, amounts and text fields are copied as they are.
                    objCreditsandDebitsTransactionDetail.WSSettlementBatchData.WSTransactionDetailData.PaymentOrigin = item.transactionDetails.PaymentOrigin.ToString();
                    objCreditsandDebitsTransactionDetail.WSSettlementBatchData.WSTransactionDetailData.AccountType = item.transactionDetails.AccountType.ToString();
                    objCreditsandDebitsTransactionDetail.WSSettlementBatchData.WSTransactionDetailData.OperationType = item.transactionDetails.OperationType.ToString();
                    objCreditsandDebitsTransactionDetail.WSSettlementBatchData.WSTransactionDetailData.TransactionStatus = item.transactionDetails.TransactionStatus.ToString();
                    objCreditsandDebitsTransactionDetail.WSSettlementBatchData.WSTransactionDetailData.SettlementStatus = item.transactionDetails.SettlementStatus.ToString();
                    objCreditsandDebitsTransactionDetail.WSSettlementBatchData.WSTransactionDetailData.EffectiveDate = item.transactionDetails.EffectiveDate;
                    objCreditsandDebitsTransactionDetail.WSSettlementBatchData.WSTransactionDetailData.TransactionDate = item.transactionDetails.TransactionDate;
                    objCreditsandDebitsTransactionDetail.WSSettlementBatchData.WSTransactionDetailData.Description = item.transactionDetails.Description;
                    objCreditsandDebitsTransactionDetail.WSSettlementBatchData.WSTransactionDetailData.SourceApplication = item.transactionDetails.SourceApplication;
                    objCreditsandDebitsTransactionDetail.WSSettlementBatchData.WSTransactionDetailData.OriginatingAs = item.transactionDetails.OriginatingAs.ToString();
                    objCreditsandDebitsTransactionDetail.WSSettlementBatchData.WSTransactionDetailData.AuthResponse = item.transactionDetails.AuthResponse.ToString();
                    objCreditsandDebitsTransactionDetail.WSSettlementBatchData.WSTransactionDetailData.TotalAmount = item.transactionDetails.TotalAmount;
                    objCreditsandDebitsTransactionDetail.WSSettlementBatchData.WSTransactionDetailData.ReferenceNumber = item.transactionDetails.ReferenceNumber;
                    objCreditsandDebitsTransactionDetail.WSSettlementBatchData.WSTransactionDetailData.TransactionNumber = item.transactionDetails.TransactionNumber;
                    objCreditsandDebitsTransactionDetail.WSSettlementBatchData.WSTransactionDetailData.Field1 = item.transactionDetails.Field1;
                    objCreditsandDebitsTransactionDetail.WSSettlementBatchData.WSTransactionDetailData.Field2 = item.transactionDetails.Field2;
                    objCreditsandDebitsTransactionDetail.WSSettlementBatchData.WSTransactionDetailData.Field3 = item.transactionDetails.Field3;
                    objCreditsandDebitsTransactionDetail.WSSettlementBatchData.WSTransactionDetailData.DisplayAccountNumber = item.transactionDetails.DisplayAccountNumber;
                    objCreditsandDebitsTransactionDetail.WSSettlementBatchData.WSTransactionDetailData.EmailAddress = item.transactionDetails.EmailAddress;
                    objCreditsandDebitsTransactionDetail.WSSettlementBatchData.WSTransactionDetailData.NotificationMethod = item.transactionDetails.NotificationMethod.ToString();
                    objCreditsandDebitsTransactionDetail.WSSettlementBatchData.WSTransactionDetailData.FaceFeeType = item.transactionDetails.FaceFeeType.ToString();

                    // Added only after every field is copied, so a record that fails partway never
                    // appears in the list.
                    objCreditsandDebitsTransactionDetailReport.Add(objCreditsandDebitsTransactionDetail);
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so a caller cannot tell a failed call
                // from a batch with no records.
                ErrorLogging.LogError(ex);
            }
            return objCreditsandDebitsTransactionDetailReport;
        }


        /// <summary>
        /// Writes one report row that combines the request's credentials and batch id with one
        /// mapped response record, committing it at once. This method does no lookup of its own, so
        /// the row stores whatever storeId, storeKey and entityId the request holds when it is
        /// passed in, such as the values CreditsandDebitsTransactionDetailReport wrote into it.
        /// </summary>
        private void SaveCreditsandDebitsTransactionDetailReport(CreditsandDebitsTransactionDetailReportResponse obj, CreditsandDebitsTransactionDetailReportReq objCreditsandDebitsTransactionDetailReportReq)
        {
            // This local context named EntitiesObj hides the class's EntitiesObj and is disposed
            // at the end of the block, so the save does not touch the context the report methods
            // query.
            using (var EntitiesObj = new ACHProfitStarEntities())
            {
                // This method has no try/catch, unlike the report methods, so errors reach the
                // caller. LocationId comes from Convert.ToInt32: null text gives 0, and
                // non-numeric text throws FormatException before anything is added.
                var objtblAchProfitStarReport = new tblAchProfitStarReport()
                {
                    UserId = objCreditsandDebitsTransactionDetailReportReq.UserId,
                    StoreId = objCreditsandDebitsTransactionDetailReportReq.storeId,
                    StoreKey = objCreditsandDebitsTransactionDetailReportReq.storeKey,
                    EntityId = objCreditsandDebitsTransactionDetailReportReq.entityId,
                    BatchId = objCreditsandDebitsTransactionDetailReportReq.batchId,
                    EntryType = obj.WSSettlementBatchData.EntryType,
                    BatchDescription = obj.WSSettlementBatchData.BatchDescription,
                    Reason = obj.WSSettlementBatchData.Reason,
                    Amount = obj.WSSettlementBatchData.Amount,
                    LocationId = Convert.ToInt32(obj.WSSettlementBatchData.WSTransactionDetailData.LocationId),
                    CustomerNumber = obj.WSSettlementBatchData.WSTransactionDetailData.CustomerNumber,
                    PaymentOrigin = obj.WSSettlementBatchData.WSTransactionDetailData.PaymentOrigin,
                    AccountType = obj.WSSettlementBatchData.WSTransactionDetailData.AccountType,
                    OperationType = obj.WSSettlementBatchData.WSTransactionDetailData.OperationType,
                    TransactionStatus = obj.WSSettlementBatchData.WSTransactionDetailData.TransactionStatus,
                    SettlementStatus = obj.WSSettlementBatchData.WSTransactionDetailData.SettlementStatus,
                    EffectiveDate = obj.WSSettlementBatchData.WSTransactionDetailData.EffectiveDate,
                    TransactionDate = obj.WSSettlementBatchData.WSTransactionDetailData.TransactionDate,
                    Description = obj.WSSettlementBatchData.WSTransactionDetailData.Description,
                    SourceApplication = obj.WSSettlementBatchData.WSTransactionDetailData.SourceApplication,
                    OriginatingAs = obj.WSSettlementBatchData.WSTransactionDetailData.OriginatingAs,
                    AuthResponse = obj.WSSettlementBatchData.WSTransactionDetailData.AuthResponse,
                    TotalAmount = obj.WSSettlementBatchData.WSTransactionDetailData.TotalAmount,
                    ReferenceNumber = obj.WSSettlementBatchData.WSTransactionDetailData.ReferenceNumber,
                    TransactionNumber = obj.WSSettlementBatchData.WSTransactionDetailData.TransactionNumber,
                    Field1 = obj.WSSettlementBatchData.WSTransactionDetailData.Field1,
                    Field2 = obj.WSSettlementBatchData.WSTransactionDetailData.Field2,
                    Field3 = obj.WSSettlementBatchData.WSTransactionDetailData.Field3,
                    DisplayAccountNumber = obj.WSSettlementBatchData.WSTransactionDetailData.DisplayAccountNumber,
                    EmailAddress = obj.WSSettlementBatchData.WSTransactionDetailData.EmailAddress,
                    NotificationMethod = obj.WSSettlementBatchData.WSTransactionDetailData.NotificationMethod,
                    FaceFeeType = obj.WSSettlementBatchData.WSTransactionDetailData.FaceFeeType
                };

                // The new row is only tracked here; nothing reaches the database until SaveChanges
                // on the next line.
                EntitiesObj.tblAchProfitStarReport.Add(objtblAchProfitStarReport);
                // Each call does its own insert and commit, so saving N records from one batch
                // takes N separate calls and N round trips.
                EntitiesObj.SaveChanges();
            }
        }

        #endregion CreditsandDebitsTransactionDetailReport

        #region GetTransactionReport

        /// <summary>
        /// Returns one response per transaction the service reports for one location, within the
        /// request's date range, date type and amount range. When a stored row exists, it
        /// overwrites the request's StoreId, StoreKey, EntityId and locationIds, just as the other
        /// report methods do.
        /// </summary>
        public List<GetTransactionReportRespnse> GetTransactionReport(GetTransactionReportReqst objGetTransactionReportReqst)
        {
            List<GetTransactionReportRespnse> objGetTransactionReportRespnse = new List<GetTransactionReportRespnse>();
            try
            {
                var objtblACHProfitStarDetail = EntitiesObj.tblACHProfitStarDetail.Where(x => x.UserId == objGetTransactionReportReqst.UserId.ToString()).FirstOrDefault();
                if (!object.Equals(objtblACHProfitStarDetail, null))
                {
                    objGetTransactionReportReqst.StoreId = StoreId;
                    objGetTransactionReportReqst.StoreKey = StoreKey;
                    objGetTransactionReportReqst.EntityId = Convert.ToInt32(objtblACHProfitStarDetail.EntityId);
                    // One location id is stored per user, and it becomes the single location
                    // filter sent below. With no stored row, whatever locationIds the caller set
                    // is used, and a null stored LocationId becomes 0.
                    objGetTransactionReportReqst.locationIds = Convert.ToInt32(objtblACHProfitStarDetail.LocationId);
                }
                var objTransactionReportingSoapClient = new TransactionReportingSoapClient();
                // The order of these names sets the order of the display fields sent to the
                // service, and it decides which columns the service fills in each returned row.
                var fields = new[] { WSDisplayFields.Transaction_Status_Name.ToString(), WSDisplayFields.Payment_Type_Name.ToString(), WSDisplayFields.Name_On_Account.ToString(), WSDisplayFields.Transaction_Number.ToString(), WSDisplayFields.Reference_Number.ToString(), WSDisplayFields.Customer_Number.ToString(), WSDisplayFields.Operation_Type_Name.ToString(), WSDisplayFields.Location_Display_Name.ToString(), WSDisplayFields.Transaction_DateTime.ToString(), WSDisplayFields.Total_Amount.ToString(), WSDisplayFields.OwnerAppReferenceId.ToString(), WSDisplayFields.Auth_Response_Type_Name.ToString(), WSDisplayFields.Payment_Origin_Name.ToString(), WSDisplayFields.Settlement_Status_Name.ToString(), WSDisplayFields.Display_Account_Number.ToString(), WSDisplayFields.Check_Number.ToString(), WSDisplayFields.Cust_Field_1.ToString(), WSDisplayFields.Cust_Field_2.ToString(), WSDisplayFields.Cust_Field_3.ToString(), WSDisplayFields.Field_1.ToString(), WSDisplayFields.Field_2.ToString(), WSDisplayFields.Field_3.ToString(), WSDisplayFields.Third_Party_Reference_Number.ToString(), WSDisplayFields.Audit_User_Name.ToString(), WSDisplayFields.OwnerApplication.ToString(), WSDisplayFields.ReceivingApplication.ToString() };
                // Each name is parsed back into the WSDisplayFields member it came from, so
                // objDisplayFields holds the listed members in the listed order. The wsStr value
                // is built and then dropped, and parsing cannot fail because each string is a
                // member's own name.
                var objDisplayFields = fields.Select(item => new { wsStr = item, parsed = (WSDisplayFields)Enum.Parse(typeof(WSDisplayFields), item) })
                                  .Select(x => x.parsed)
                                  .ToArray();               
                // The location filter is an array with exactly one element, the single id the
                // request holds.
                var selectedLocationIds = new int[] { objGetTransactionReportReqst.locationIds };
                // The status, settlement type, payment origin and settlement status filters are
                // sent as null arrays, and the single-value filters below as __NONE. Parsing the
                // __NONE name gives the same member as writing WSPaymentType.__NONE directly.
                var TransactionStatus = (WSTransactionStatus[])null;
                var SettlementType = (WSSettlementType[])null;
                var PaymentTypes = (WSPaymentType)Enum.Parse(typeof(WSPaymentType), WSPaymentType.__NONE.ToString());
                var PaymentOrigin = (WSPaymentOrigin[])null;
                var SettlementStatus = (WSSettlementStatus[])null;
                var AuthResponseCode = (WSAuthResponseCode)Enum.Parse(typeof(WSAuthResponseCode), WSAuthResponseCode.__NONE.ToString());
                var WSOperationType = (WSOperationType)Enum.Parse(typeof(WSOperationType), "__NONE");
                // When the dates are text, Convert.ToDateTime parses them with the current thread
                // culture, so a string like 03/04 can be read as a different day on servers with
                // other cultures. A null value becomes DateTime.MinValue, and unparseable text
                // throws FormatException.
                var beginTransDate = Convert.ToDateTime(objGetTransactionReportReqst.beginTransDate);
                var endTransDate = Convert.ToDateTime(objGetTransactionReportReqst.endTransDate);
                // Enum.Parse is case-sensitive and accepts a member name or a number string. A
                // null, empty or unknown wsdateType throws, and the catch turns that into an empty
                // result.
                var wsdateType = (WSReportDateType)Enum.Parse(typeof(WSReportDateType), objGetTransactionReportReqst.wsdateType);
                // Amount bounds are passed through without checks, so a fromAmount above toAmount
                // is sent as given.
                var fromAmount =objGetTransactionReportReqst.fromAmount;
                var toAmount = objGetTransactionReportReqst.toAmount;
                var storeId = objGetTransactionReportReqst.StoreId;
                var storeKey = objGetTransactionReportReqst.StoreKey;
                var entityId = objGetTransactionReportReqst.EntityId;
                // Same process-wide TLS 1.2 setting as in the batch report, again applied just
                // before the call.
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                // Arguments are matched by position, and several share a type (the two dates, the
                // two amounts), so swapping them still compiles but changes the query.
                var result = objTransactionReportingSoapClient.GetTransactionReport(storeId, storeKey, entityId, objDisplayFields, selectedLocationIds, TransactionStatus, SettlementType, PaymentTypes, PaymentOrigin, SettlementStatus, AuthResponseCode, WSOperationType, beginTransDate, endTransDate, wsdateType, fromAmount, toAmount);

                // Each returned row is copied field by field; the service's CustomerField1–3 and
                // TransactionField1–3 map to CustField1–3 and Field1–3 on the response.
                foreach (var item in result)
                {
                    GetTransactionReportRespnse objGetTransactionReport = new GetTransactionReportRespnse();
                    objGetTransactionReport.TransactionStatus = item.TransactionStatus;
                    objGetTransactionReport.PaymentType = item.PaymentType;
                    objGetTransactionReport.NameOnAccount = item.NameOnAccount;
                    objGetTransactionReport.TransactionNumber = item.TransactionNumber;
                    objGetTransactionReport.ReferenceNumber = item.ReferenceNumber;
                    objGetTransactionReport.CustomerNumber = item.CustomerNumber;
                    objGetTransactionReport.OperationType = item.OperationType;
                    objGetTransactionReport.LocationName = item.LocationName;
                    objGetTransactionReport.TransactionDateTime = item.TransactionDateTime;
                    objGetTransactionReport.TotalAmount = item.TotalAmount;
                    objGetTransactionReport.OwnerAppReferenceId = item.OwnerAppReferenceId;
                    objGetTransactionReport.AuthResponse = item.AuthResponse;
                    objGetTransactionReport.PaymentOrigin = item.PaymentOrigin;
                    objGetTransactionReport.SettlementStatus = item.SettlementStatus;
                    objGetTransactionReport.AccountNumber = item.AccountNumber;
                    objGetTransactionReport.TotalAmount = item.TotalAmount;
                    objGetTransactionReport.CheckNumber = item.CheckNumber;
                    objGetTransactionReport.CustField1 = item.CustomerField1;
                    objGetTransactionReport.CustField2 = item.CustomerField2;
                    objGetTransactionReport.CustField3 = item.CustomerField3;
                    objGetTransactionReport.Field1 = item.TransactionField1;
                    objGetTransactionReport.Field2 = item.TransactionField2;
                    objGetTransactionReport.Field3 = item.TransactionField3;
                    objGetTransactionReport.ThirdPartyReferenceNumber = item.ThirdPartyReferenceNumber;
                    objGetTransactionReport.OwnerApplication = item.OwnerApplication;
                    objGetTransactionReport.ReceivingApplication = item.ReceivingApplication;
                    // Added only after the whole row is copied, so a failing row never reaches the
                    // returned list.
                    objGetTransactionReportRespnse.Add(objGetTransactionReport);
                }
            }
            catch (Exception ex)
            {
                // Logged and swallowed, so a bad date, an unknown date type and a service fault
                // all look like an empty report to the caller.
                ErrorLogging.LogError(ex);
            }
            return objGetTransactionReportRespnse;
        }

        #endregion GetTransactionReport

        #region GetHistoricalEventReport

        /// <summary>
        /// Returns one response per transaction event the service reports for one location within
        /// the request's date and amount range. It uses the same lookup and in-place request
        /// changes as GetTransactionReport, but it sends an event-type filter and no report date
        /// type.
        /// </summary>
        public List<GetHistoricalEventReportResponse> GetHistoricalEventReport(GetHistoricalEventReportReq objGetHistoricalEventReportReq)
        {
            List<GetHistoricalEventReportResponse> objGetHistoricalEventReportResponse = new List<GetHistoricalEventReportResponse>();
            try
            {
                var objtblACHProfitStarDetail = EntitiesObj.tblACHProfitStarDetail.Where(x => x.UserId == objGetHistoricalEventReportReq.UserId.ToString()).FirstOrDefault();
                if (!object.Equals(objtblACHProfitStarDetail, null))
                {
                    objGetHistoricalEventReportReq.StoreId = StoreId;
                    objGetHistoricalEventReportReq.StoreKey = StoreKey;
                    objGetHistoricalEventReportReq.EntityId = Convert.ToInt32(objtblACHProfitStarDetail.EntityId);
                    objGetHistoricalEventReportReq.locationIds = Convert.ToInt32(objtblACHProfitStarDetail.LocationId);
                }
                var objTransactionReportingSoapClient = new TransactionReportingSoapClient();
                // This list differs from GetTransactionReport's: it adds event date-time, event
                // type, event data, return code and notice-of-change, and leaves out transaction
                // date-time.
                var fields = new[] { WSDisplayFields.Transaction_Status_Name.ToString(), WSDisplayFields.Payment_Type_Name.ToString(), WSDisplayFields.Name_On_Account.ToString(), WSDisplayFields.Transaction_Number.ToString(), WSDisplayFields.Reference_Number.ToString(), WSDisplayFields.Customer_Number.ToString(), WSDisplayFields.Operation_Type_Name.ToString(), WSDisplayFields.Location_Display_Name.ToString(),WSDisplayFields.Total_Amount.ToString(), WSDisplayFields.Auth_Response_Type_Name.ToString(), WSDisplayFields.Payment_Origin_Name.ToString(), WSDisplayFields.Settlement_Status_Name.ToString(), WSDisplayFields.Display_Account_Number.ToString(), WSDisplayFields.Check_Number.ToString(), WSDisplayFields.Cust_Field_1.ToString(), WSDisplayFields.Cust_Field_2.ToString(), WSDisplayFields.Cust_Field_3.ToString(), WSDisplayFields.Field_1.ToString(), WSDisplayFields.Field_2.ToString(), WSDisplayFields.Field_3.ToString(), WSDisplayFields.Third_Party_Reference_Number.ToString(), WSDisplayFields.Audit_User_Name.ToString(),WSDisplayFields.Event_DateTime.ToString(), WSDisplayFields.Event_Type_Name.ToString(), WSDisplayFields.Event_Datastring.ToString(), WSDisplayFields.OwnerApplication.ToString(), WSDisplayFields.ReceivingApplication.ToString(),WSDisplayFields.OwnerAppReferenceId.ToString(), WSDisplayFields.ReturnCode.ToString(), WSDisplayFields.Notice_Of_Change.ToString()};
                // Same round trip as in GetTransactionReport: each name parses back to its own
                // member, in list order.
                var objDisplayFields = fields.Select(item => new { wsStr = item, parsed = (WSDisplayFields)Enum.Parse(typeof(WSDisplayFields), item) })
                                  .Select(x => x.parsed)
                                  .ToArray();
                // Again exactly one location, taken from the stored row when one exists.
                var selectedLocationIds = new int[] { objGetHistoricalEventReportReq.locationIds };
                // The event type is sent as __NONE, set directly rather than through Enum.Parse
                // like the other __NONE values below.
                var eventType =WSTransactionEvent.__NONE;
                var TransactionStatus = (WSTransactionStatus[])null;
                var SettlementType = (WSSettlementType[])null;
                var PaymentTypes = (WSPaymentType)Enum.Parse(typeof(WSPaymentType), WSPaymentType.__NONE.ToString());
                var PaymentOrigin = (WSPaymentOrigin[])null;
                var SettlementStatus = (WSSettlementStatus[])null;
                var AuthResponseCode = (WSAuthResponseCode)Enum.Parse(typeof(WSAuthResponseCode), WSAuthResponseCode.__NONE.ToString());
                var WSOperationType = (WSOperationType)Enum.Parse(typeof(WSOperationType), "__NONE");
                // Follows the same conversion rules as GetTransactionReport: text is parsed with
                // the current culture, null gives DateTime.MinValue, and bad text throws.
                var beginTransDate = Convert.ToDateTime(objGetHistoricalEventReportReq.beginTransDate);
                var endTransDate = Convert.ToDateTime(objGetHistoricalEventReportReq.endTransDate);           
                var fromAmount = objGetHistoricalEventReportReq.fromAmount;
                var toAmount = objGetHistoricalEventReportReq.toAmount;
                var storeId = objGetHistoricalEventReportReq.StoreId;
                var storeKey = objGetHistoricalEventReportReq.StoreKey;
                var entityId = objGetHistoricalEventReportReq.EntityId;
                // Same process-wide TLS 1.2 setting, made before opening the service connection.
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                // The event type comes right after the location ids and there is no date-type
                // argument, so this list differs from GetTransactionReport's even though most of
                // the values are the same.
                var result = objTransactionReportingSoapClient.GetHistoricalEventReport(storeId, storeKey, entityId, objDisplayFields, selectedLocationIds, eventType, TransactionStatus, SettlementType, PaymentTypes, PaymentOrigin, SettlementStatus, AuthResponseCode, WSOperationType, beginTransDate, endTransDate, fromAmount, toAmount);

                // Each event row is copied into a new response. The event fields (AuditUserName,
                // EventDateTime, EventType, EventDatastring, ReturnCode) are what set it apart
                // from the transaction report.
                foreach (var item in result)
                {
                    GetHistoricalEventReportResponse objGetHistoricalEventReport = new GetHistoricalEventReportResponse();
                    objGetHistoricalEventReport.TransactionStatus = item.TransactionStatus;
                    objGetHistoricalEventReport.PaymentType = item.PaymentType;
                    objGetHistoricalEventReport.NameOnAccount = item.NameOnAccount;
                    objGetHistoricalEventReport.TransactionNumber = item.TransactionNumber;
                    objGetHistoricalEventReport.ReferenceNumber = item.ReferenceNumber;
                    objGetHistoricalEventReport.CustomerNumber = item.CustomerNumber;
                    objGetHistoricalEventReport.OperationType = item.OperationType;
                    objGetHistoricalEventReport.LocationName = item.LocationName;
                    objGetHistoricalEventReport.TotalAmount = item.TotalAmount;
                    objGetHistoricalEventReport.OwnerAppReferenceId = item.OwnerAppReferenceId;
                    objGetHistoricalEventReport.AuthResponse = item.AuthResponse;
                    objGetHistoricalEventReport.PaymentOrigin = item.PaymentOrigin;
                    objGetHistoricalEventReport.SettlementStatus = item.SettlementStatus;
                    objGetHistoricalEventReport.AccountNumber = item.AccountNumber;
                    objGetHistoricalEventReport.CheckNumber = item.CheckNumber;
                    objGetHistoricalEventReport.CustField1 = item.CustomerField1;
                    objGetHistoricalEventReport.CustField2 = item.CustomerField2;
                    objGetHistoricalEventReport.CustField3 = item.CustomerField3;
                    objGetHistoricalEventReport.Field1 = item.TransactionField1;
                    objGetHistoricalEventReport.Field2 = item.TransactionField2;
                    objGetHistoricalEventReport.Field3 = item.TransactionField3;
                    objGetHistoricalEventReport.ThirdPartyReferenceNumber = item.ThirdPartyReferenceNumber;
                    objGetHistoricalEventReport.AuditUserName = item.AuditUserName;
                    objGetHistoricalEventReport.EventDateTime = item.EventDateTime;
                    objGetHistoricalEventReport.EventType = item.EventType;
                    objGetHistoricalEventReport.EventDatastring = item.EventDatastring;
                    objGetHistoricalEventReport.OwnerApplication = item.OwnerApplication;
                    objGetHistoricalEventReport.ReturnCode = item.ReturnCode;                   
                    objGetHistoricalEventReport.ReceivingApplication = item.ReceivingApplication;

                    // Added only after the whole row is copied, keeping partly mapped rows out of
                    // the result.
                    objGetHistoricalEventReportResponse.Add(objGetHistoricalEventReport);
                }
            }
            catch (Exception ex)
            {
                // Logged and not rethrown, so an empty list may mean either no events or a failed
                // call.
                ErrorLogging.LogError(ex);
            }
            // The returned list may be partial if an exception stopped the loop midway.
            return objGetHistoricalEventReportResponse;
        }
        #endregion GetHistoricalEventReport
    }
}
