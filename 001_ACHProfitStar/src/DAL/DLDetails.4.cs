/*
 * Records ACH gateway results in the database and wraps SOAP calls to a payment vault and a
 * transaction-reporting service. SaveTransactionResponse writes an authorization result through a
 * stored procedure and, when that procedure's output message and the response fields call for it,
 * posts a JSON void request through ACHRefundRequest. The instance methods share one pattern: look
 * up the user's row in tblACHProfitStarDetail, overwrite the request's store credentials and
 * entity (and sometimes location) ids when a row exists, set TLS 1.2, call the SOAP client and
 * copy the reply into local response models. Every public method catches all exceptions, logs them
 * and returns what it had built so far instead of throwing.
 */
using ACHProfitStar.com.ProfitStarPaymentValtwsdlReference;
using ACHProfitStar.com.ProfitStarTransactionReporting;
using ACHProfitStar.Entity;
using ACHProfitStar.ModelAch;
using ACHProfitStar.Utility;
using Newtonsoft.Json;
using System.Linq;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using System.Data.SqlClient;
using Newtonsoft.Json.Linq;
using System.Web.Script.Serialization;
using CreditToBankAccountResponse = ACHProfitStar.ModelAch.CreditToBankAccountResponse;
using WSNotificationMethod = ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSNotificationMethod;
using WSPaymentOrigin = ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSPaymentOrigin;


namespace ACHProfitStar.DAL
{
    public partial class DLDetails
    {
        /// <summary>
        /// Persists one gateway authorization result for a batch and may trigger a void through
        /// ACHRefundRequest. It returns an empty string on every path, so callers learn nothing
        /// about the outcome from the return value; the log entries and the database row are the
        /// only record.
        /// </summary>
        public async static Task<string> SaveTransactionResponse(AuthorizeTransactionResponse objAuthorizeTransactionResponse, string merchntId, string batchNo, string PaybleBatchAmt, string AccountNo, string RoutingNo, int UserId, string oprationType)
        {
            
            // The entry log is written before the null check, so it appears even for calls that
            // store nothing.
            ErrorLogging.LogInfo(" Enter SaveTransactionResponse Method at " + DateTime.Now.ToString());
            try
            {
                // A null response returns right away without touching the database or logging any
                // further.
                if (objAuthorizeTransactionResponse == null)
                {
                    return string.Empty;
                }
                // For "SDSale" the amount is made negative unless it already holds a minus sign.
                // For example, "25.00" becomes "-25.00" and "-25.00" stays the same. A null amount
                // reaches the second Contains call and throws, while an empty one becomes "-",
                // which Convert.ToDecimal rejects further down; both are caught and logged below.
                if (oprationType == "SDSale")
                { PaybleBatchAmt = !string.IsNullOrEmpty(PaybleBatchAmt) && PaybleBatchAmt.Contains("-") ? PaybleBatchAmt : !PaybleBatchAmt.Contains("-") ? "-" + PaybleBatchAmt : PaybleBatchAmt; }
                // The context is created per call and disposed when the block ends, so nothing
                // from it outlives this method.
                using (var _db= new Entity.ACHProfitStarEntities())
                {
                    // The date is sent to the procedure as formatted text, not as a DateTime, so
                    // the procedure has to parse the "MM/dd/yyyy HH:mm:ss" layout. The invariant
                    // culture is not passed, so the current culture can affect the date separator.
                    string ActualDate =Convert.ToDateTime(objAuthorizeTransactionResponse.ActualDate).ToString("MM/dd/yyyy HH:mm:ss");
                    // The positions in this array matter: @Message must stay at index 13, because
                    // that index is read back after execution. Reordering or inserting parameters
                    // before it would read the wrong value.
                    var param = new SqlParameter[]
                       {
                     new SqlParameter
                     {
                         // Null string fields from the gateway are replaced with empty strings
                         // further down, so the procedure never receives DBNull for them. The
                         // batch, merchant, routing and account values are passed as given.
                         ParameterName ="@BatchNo",Direction =System.Data.ParameterDirection.Input,Value = batchNo,SqlDbType = System.Data.SqlDbType.VarChar
                     },
                     new SqlParameter
                     {
                         ParameterName ="@MerchantId",Direction =System.Data.ParameterDirection.Input,Value = merchntId,SqlDbType = System.Data.SqlDbType.VarChar
                     },
                     new SqlParameter  
                     {
                         ParameterName ="@TotalPayoutAmt",Direction =System.Data.ParameterDirection.Input,Value =Convert.ToDecimal(PaybleBatchAmt),SqlDbType = System.Data.SqlDbType.Decimal
                     },
                     new SqlParameter
                     {
                          ParameterName ="@RoutingNumber",Direction =System.Data.ParameterDirection.Input,Value =RoutingNo,SqlDbType = System.Data.SqlDbType.NVarChar
                     },
                     new SqlParameter
                     {
                         ParameterName ="@PaymentMode",Direction =System.Data.ParameterDirection.Input,Value ="ACH",SqlDbType = System.Data.SqlDbType.VarChar
                     },
                     new SqlParameter
                     {
                         ParameterName ="@ActualDate",Direction =System.Data.ParameterDirection.Input,Value =ActualDate ?? string.Empty,SqlDbType = System.Data.SqlDbType.VarChar
                     },
                     new SqlParameter
                     {
                         ParameterName ="@Error",Direction =System.Data.ParameterDirection.Input,Value =objAuthorizeTransactionResponse.Error ?? string.Empty,SqlDbType = System.Data.SqlDbType.VarChar
                     },
                     new SqlParameter
                     {
                         ParameterName ="@OriginatedAs",Direction =System.Data.ParameterDirection.Input,Value =objAuthorizeTransactionResponse.OriginatedAs ?? string.Empty,SqlDbType = System.Data.SqlDbType.VarChar
                     },
                     new SqlParameter
                     {
                          ParameterName ="@ResponseCode",Direction =System.Data.ParameterDirection.Input,Value =objAuthorizeTransactionResponse.ResponseCode ?? string.Empty,SqlDbType = System.Data.SqlDbType.VarChar
                     },
                     new SqlParameter
                     {
                         ParameterName ="@AccountNumber",Direction =System.Data.ParameterDirection.Input,Value =AccountNo,SqlDbType = System.Data.SqlDbType.NVarChar
                     },
                     new SqlParameter
                     {
                          ParameterName ="@CreateDate",Direction =System.Data.ParameterDirection.Input,Value =DateTime.Now,SqlDbType = System.Data.SqlDbType.DateTime
                     },
                    new SqlParameter
                    {
                          ParameterName ="@Status",Direction =System.Data.ParameterDirection.Input,Value =Convert.ToString(objAuthorizeTransactionResponse.Success),SqlDbType = System.Data.SqlDbType.VarChar
                    },
                   
                    new SqlParameter
                    {
                       ParameterName ="@ReferenceNumber",Direction =System.Data.ParameterDirection.Input,Value =objAuthorizeTransactionResponse.ReferenceNumber ?? string.Empty,SqlDbType = System.Data.SqlDbType.VarChar
                    },
                    new SqlParameter
                    {
                       ParameterName ="@Message",Direction =System.Data.ParameterDirection.Output,SqlDbType =System.Data.SqlDbType.VarChar,Size=255
                    }
                       };
                    // The arguments are passed to Usp_SaveACHRequest by position in this exec
                    // text, so their order has to match the procedure's parameter declaration
                    // order. The returned count is the number of affected rows, and it is used
                    // only in the log messages.
                    int achTransactionResponse = _db.Database.ExecuteSqlCommand("exec Usp_SaveACHRequest @BatchNo,@MerchantId ,@TotalPayoutAmt,@RoutingNumber,@PaymentMode,@ActualDate,@Error,@OriginatedAs,@ResponseCode,@AccountNumber,@CreateDate,@Status,@ReferenceNumber,@Message out", param);
                    ErrorLogging.LogInfo(" achTransactionResponse execute sql command at " + DateTime.Now.ToString());
                    // The procedure fills the output @Message. If it leaves it as DBNull,
                    // Convert.ToString gives an empty string, and the else branch runs.
                    var AddToTransaction = Convert.ToString(param[13].Value);
                    // The void request below is sent only when the procedure's @Message contains
                    // "Failed" and the gateway's response code equals its response message.
                    if (AddToTransaction.Contains("Failed") && objAuthorizeTransactionResponse.ResponseCode == objAuthorizeTransactionResponse.ResponseMessage)
                    {
                        
                        // The void request body is {"UserId":..., "ReferenceNumber":...}, with an
                        // empty reference number when the gateway gave none.
                        var obj =  new  { UserId = UserId, ReferenceNumber = objAuthorizeTransactionResponse.ReferenceNumber ?? string.Empty };

                        string json = JsonConvert.SerializeObject(obj);
                        // The raw reply is parsed as JSON and turned back into text only for
                        // logging. A reply that is not JSON throws here, and the outer catch logs
                        // it; the saved database row is not rolled back.
                        dynamic deserializedStuff = Convert.ToString(JsonConvert.DeserializeObject(await ACHRefundRequest(json)));
                        ErrorLogging.LogInfo("Refund API  at " + achTransactionResponse.ToString() + json + deserializedStuff + DateTime.Now.ToString());
                    }
                    else
                    {
                        // This branch also runs when @Message contains "Failed" but the response
                        // code differs from the response message, so that case is logged as a
                        // success save.
                        ErrorLogging.LogInfo("SaveTransactionResponse Success Save at " + achTransactionResponse.ToString() + DateTime.Now.ToString());

                    }
                }
            }
            catch (Exception ex)
            {
               // Any failure, including amount parsing, the SQL call or the void request, ends up
               // here and is swallowed; the caller still gets an empty string.
               ErrorLogging.LogInfo("SaveTransactionResponse StackTrace " + ex.StackTrace + "Inner Exception " + Convert.ToString(ex.InnerException) + "Message " + ex.Message + DateTime.Now.ToString());
            }

          
          return string.Empty;   
        }
        /// <summary>
        /// Posts the given JSON to the gateway's VoidTransaction endpoint and returns the response
        /// body as text. It returns an empty string if anything throws.
        /// </summary>
        public static async Task<string> ACHRefundRequest(string json)
        {
            var result = string.Empty;
            try
            {
                var BaseType = "https://production.gateway.example/paradigmgateway.svc";
                // The base address is read from appSettings using the string above as the key, and
                // "/VoidTransaction" is appended to that value.
                Uri Url = new Uri(ConfigurationManager.AppSettings[BaseType] + "/VoidTransaction");

                var httpRequestMessage = new HttpRequestMessage(HttpMethod.Post, Url);

                // An empty or null json sends the POST with no body.
                if (!string.IsNullOrEmpty(json))
                {
                    HttpContent content = new StringContent(json, Encoding.UTF8, "application/json");
                    httpRequestMessage.Content = content;
                }

                // A new HttpClient is created and disposed for each call.
                using (var client = new HttpClient())
                {
                    // The 30-minute timeout means a hung gateway can hold the awaiting caller, and
                    // SaveTransactionResponse with it, for that long.
                    client.Timeout = TimeSpan.FromMinutes(30);
                    // The HTTP status is not checked, so an error status still returns its body as
                    // a normal result.
                    var httpResponse = await client.SendAsync(httpRequestMessage);
                    result = await httpResponse.Content.ReadAsStringAsync();
                }
            }
            catch (Exception ex)
            {
                // The ex?. guard only affects the log text, and result stays empty for the caller.
                ErrorLogging.LogInfo("ACHRequest" + ex?.ToString() + DateTime.Now.ToString());
            }

            return result;
        }

        #region CreditToBankAccount
        /// <summary>
        /// Sends an ACH credit to a stored bank account through PaymentVaultSoapClient and maps the
        /// reply into the local CreditToBankAccountResponse.
        /// </summary>
        public CreditToBankAccountResponse CreditToBankAccount(CreditToBankAccountReqst objCreditToBankAccountReqst)
        {
            var objResp = new CreditToBankAccountResponse();
            try
            {
               // UserId is compared as text against the request's UserId. If there are duplicates,
               // FirstOrDefault takes the first row.
               var obj  = EntitiesObj.tblACHProfitStarDetail.Where(x => x.UserId== objCreditToBankAccountReqst.UserId.ToString()).FirstOrDefault();
                // When no row matches, the caller's own StoreId, StoreKey, EntityId and LocationId
                // are sent as they are. When a row does match, those four values are always
                // overwritten with the class's StoreId and StoreKey and the row's ids.
                if (!Equals(obj,null))
                {
                    objCreditToBankAccountReqst.StoreId = StoreId;
                    objCreditToBankAccountReqst.StoreKey = StoreKey;
                    // Convert.ToInt32 turns a null EntityId or LocationId into 0 instead of
                    // throwing.
                    objCreditToBankAccountReqst.EntityId = Convert.ToInt32(obj.EntityId);
                    objCreditToBankAccountReqst.LocationId = Convert.ToInt32(obj.LocationId);
                }
               // The body object only collects the values that are passed one by one to the SOAP
               // method below; the body itself is never sent.
               var client = new PaymentVaultSoapClient();
                var request = new CreditToBankAccountRequest();
                var body = new CreditToBankAccountRequestBody();

                body.storeId =objCreditToBankAccountReqst.StoreId;
                body.storeKey = objCreditToBankAccountReqst.StoreKey;
                body.entityId = objCreditToBankAccountReqst.EntityId;
                body.locationId = objCreditToBankAccountReqst.LocationId;
                body.accountReferenceId = objCreditToBankAccountReqst.accountReferenceId;
                // Origin, notification method, terminal number and owner application are fixed
                // values, so callers cannot change them.
                body.paymentOrigin = WSPaymentOrigin.Internet;
                body.notificationMethod = WSNotificationMethod.Merchant_Notify;
                body.Amount = objCreditToBankAccountReqst.TotalAmount;
                body.TaxAmount = objCreditToBankAccountReqst.TaxAmount;
                body.ShippingAmount = objCreditToBankAccountReqst.ShippingAmount;
                body.terminalNumber = "__WebService";
                body.TransactionNumber = objCreditToBankAccountReqst.TransactionNumber;
                body.Description = objCreditToBankAccountReqst.Description;
                body.Field1 = objCreditToBankAccountReqst.Field1;
                body.Field2 = objCreditToBankAccountReqst.Field2;
                body.Field3 = objCreditToBankAccountReqst.Field3;
                body.CheckNumber = objCreditToBankAccountReqst.CheckNumber;
                body.clientIP = objCreditToBankAccountReqst.clientIP;
                // The effective date is always the current server time, formatted with the current
                // culture's default DateTime text.
                body.EffectiveDate = DateTime.Now.ToString();
                body.ownerApplication = WSOwnerApplication.Web_Service;
                body.batchNumber = objCreditToBankAccountReqst.BatchNumber;
                // SecurityProtocol is a process-wide setting, so this line also changes the
                // protocol for every later connection in the application.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                // The arguments are positional and must follow the generated client's parameter
                // order.
                var resp = client.CreditToBankAccount(body.storeId, body.storeKey, body.entityId, body.locationId, body.accountReferenceId, body.paymentOrigin, body.notificationMethod, body.Amount, body.TaxAmount, body.ShippingAmount, body.terminalNumber, body.TransactionNumber, body.Description, body.Field1, body.Field2, body.Field3, body.CheckNumber, body.clientIP, body.EffectiveDate, body.ownerApplication, body.batchNumber);

                objResp.ReferenceNumber = resp.ReferenceNumber;
                objResp.Success = resp.Success;
                objResp.ResponseMessage = resp.ResponseMessage;
                objResp.ActualDate = resp.ActualDate;
                // ResponseCode and OriginatedAs are enum values turned into their names.
                // SaveTransactionResponse later compares such a code name with ResponseMessage.
                objResp.ResponseCode = resp.ResponseCode.ToString();
                objResp.OriginatedAs = resp.OriginatedAs.ToString();
            }
            catch (Exception ex) {
                // On any exception, objResp is returned with only the fields that were set before
                // the failure, or with default values if the call itself failed.
                ErrorLogging.LogError(ex);
            }

            return objResp; 
        }
        #endregion
        
       
         #region Account Reporting Methods
        /// <summary>
        /// Gets the batch report rows for one location and a date range, and maps each row of the
        /// first returned table into a CreditandDebitReportsResponse.
        /// </summary>
        public List<CreditandDebitReportsResponse> CreditandDebitReports(CreditandDebitReportsReq objCreditandDebitReportsReq)
        {
            var lstresp = new List<CreditandDebitReportsResponse>();
            try
            {
                var obj = EntitiesObj.tblACHProfitStarDetail.Where(x => x.UserId == objCreditandDebitReportsReq.UserId.ToString()).FirstOrDefault();
                if (!Equals(obj, null)) { 
                objCreditandDebitReportsReq.storeId = StoreId;
                objCreditandDebitReportsReq.storeKey = StoreKey;
                objCreditandDebitReportsReq.entityId = Convert.ToInt32(obj.EntityId);
                // The single LocationId from the user's row replaces the request's location, and
                // it is then wrapped in a one-element array because the service takes a list of
                // locations.
                objCreditandDebitReportsReq.locationIds = Convert.ToInt32(obj.LocationId);
                }
                var client = new TransactionReportingSoapClient();
                var intarrlocationIds = new int[] { objCreditandDebitReportsReq.locationIds };         
                // Convert.ToDateTime on the request's date values uses the current culture. A
                // value it cannot parse throws, and the catch then returns an empty list.
                var BeginDate = Convert.ToDateTime(objCreditandDebitReportsReq.beginDate);
                var EndDate =  Convert.ToDateTime(objCreditandDebitReportsReq.endDate);
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                #region Credit Activity
                var lstCreditresp = client.CreditandDebitReports(objCreditandDebitReportsReq.storeId, objCreditandDebitReportsReq.storeKey, objCreditandDebitReportsReq.entityId, intarrlocationIds, BeginDate, EndDate);
                // Only Tables[0] is read. A reply with no tables throws, and the exception is
                // logged.
                foreach (System.Data.DataRow item in lstCreditresp.Tables[0].Rows)
                {
                    var objCreditandDebitReportsResponse = new CreditandDebitReportsResponse();

                    objCreditandDebitReportsResponse.BatchStatus = Convert.ToString(item["BatchStatus"]);
                    // The columns are read by name. A DBNull in EffectiveDate, BatchID or Amount
                    // makes the conversion throw, so the list returned holds only the rows mapped
                    // before that row.
                    objCreditandDebitReportsResponse.EffectiveDate = Convert.ToDateTime(item["EffectiveDate"]);
                    objCreditandDebitReportsResponse.BatchID = Convert.ToInt64(item["BatchID"]);
                    objCreditandDebitReportsResponse.Description = Convert.ToString(item["Description"]);
                    objCreditandDebitReportsResponse.Amount = Convert.ToDecimal(item["Amount"]);
                    lstresp.Add(objCreditandDebitReportsResponse);
                }
                #endregion

            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }

            return lstresp;
           
        }
        /// <summary>
        /// Inserts one report row into tblAchProfitStarReportBatch, combining the request's
        /// credentials and ids with one response row. It opens its own context and calls
        /// SaveChanges once per call, and it has no catch, so database errors reach the caller.
        /// </summary>
        void SaveCreditandDebitReports(CreditandDebitReportsResponse objCreditandDebitReportsResponse, CreditandDebitReportsReq objCreditandDebitReportsReq) {
            using (var db = new ACHProfitStarEntities())
            {

                var _objtblAchProfitStarReportBatch = new tblAchProfitStarReportBatch()
                {
                   UserId = objCreditandDebitReportsReq.UserId,
                   StoreId = objCreditandDebitReportsReq.storeId,
                   StoreKey = objCreditandDebitReportsReq.storeKey,
                   EntityId = objCreditandDebitReportsReq.entityId,
                   locationIds = objCreditandDebitReportsReq.locationIds,
                   BatchStatus = objCreditandDebitReportsResponse.BatchStatus,
                   EffectiveDate = objCreditandDebitReportsResponse.EffectiveDate,
                   BatchID = objCreditandDebitReportsResponse.BatchID,
                   Description = objCreditandDebitReportsResponse.Description,
                   TotalAmount = objCreditandDebitReportsResponse.Amount
                };
                db.tblAchProfitStarReportBatch.Add(_objtblAchProfitStarReportBatch);
                db.SaveChanges();
            }
        }
        #region GetCollectionSettings
        /// <summary>
        /// Gets the collection settings for the user's entity and maps each returned item
        /// one-to-one into a GetCollectionSettingsResponse. No location is sent.
        /// </summary>
        public List<GetCollectionSettingsResponse> GetCollectionSettings(GetCollectionSettingsReq objGetCollectionSettingsReq)
        {
            var lstresp = new List<GetCollectionSettingsResponse>();
            try
            {
                var obj = EntitiesObj.tblACHProfitStarDetail.Where(x => x.UserId == objGetCollectionSettingsReq.UserId.ToString()).FirstOrDefault();
                if (!Equals(obj, null))
                {
                    objGetCollectionSettingsReq.storeId = StoreId;
                    objGetCollectionSettingsReq.storeKey = StoreKey;
                    objGetCollectionSettingsReq.entityId = Convert.ToInt32(obj.EntityId);
                }
                var client = new TransactionReportingSoapClient();
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                var result = client.GetCollectionSettings(objGetCollectionSettingsReq.storeId, objGetCollectionSettingsReq.storeKey, objGetCollectionSettingsReq.entityId);
                // A null result throws on enumeration, and the catch then returns an empty list.
                foreach (var item in result)
                {
                    var objGetCollectionSettingsResponse = new GetCollectionSettingsResponse();
                    objGetCollectionSettingsResponse.ProcessingSystem = item.ProcessingSystem;
                    objGetCollectionSettingsResponse.Location = item.Location;
                    objGetCollectionSettingsResponse.CollectionSettingsName = item.CollectionSettingsName;
                    objGetCollectionSettingsResponse.Enabled = item.Enabled;
                    objGetCollectionSettingsResponse.PrincipalAttempts = item.PrincipalAttempts;
                    objGetCollectionSettingsResponse.TimeFinalPresentment = item.TimeFinalPresentment;
                    objGetCollectionSettingsResponse.FeeAttempts = item.FeeAttempts;
                    objGetCollectionSettingsResponse.StateFeeOverrideAmount = item.StateFeeOverrideAmount;
                    objGetCollectionSettingsResponse.MinDaysFirstPresentment = item.MinDaysFirstPresentment;
                    objGetCollectionSettingsResponse.MinDaysLastPresentment = item.MinDaysLastPresentment;
                    objGetCollectionSettingsResponse.ManualRepresentment = item.ManualRepresentment;
                    objGetCollectionSettingsResponse.DaysBeforeClear = item.DaysBeforeClear;
                    lstresp.Add(objGetCollectionSettingsResponse);
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }

            return lstresp;
        }
        #endregion
        #region GetCollectionDetails
        /// <summary>
        /// Gets one collection's details and returns them as a list that holds at most one element.
        /// </summary>
        public List<GetCollectionDetailsResponse> GetCollectionDetails(GetCollectionDetailsReq objGetCollectionDetailsReq)
        {
            var lstresp = new List<GetCollectionDetailsResponse>();
            try
            {
                var obj = EntitiesObj.tblACHProfitStarDetail.Where(x => x.UserId == objGetCollectionDetailsReq.UserId.ToString()).FirstOrDefault();
                if (!Equals(obj, null))
                {
                    objGetCollectionDetailsReq.storeId = StoreId;
                    objGetCollectionDetailsReq.storeKey = StoreKey;
                    objGetCollectionDetailsReq.entityId = Convert.ToInt32(obj.EntityId);
                }
                var client = new TransactionReportingSoapClient();
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                // The collection is chosen by collectionId from the request; the user's row
                // supplies only the credentials and the entity.
                var collectionDetil = client.GetCollectionDetails(objGetCollectionDetailsReq.storeId, objGetCollectionDetailsReq.storeKey, objGetCollectionDetailsReq.entityId, objGetCollectionDetailsReq.collectionId);
                var objGetCollectionDetailsResponse = new GetCollectionDetailsResponse();
                objGetCollectionDetailsResponse.ReturnDate = collectionDetil.ReturnDate;
                objGetCollectionDetailsResponse.CollectionAmount = collectionDetil.CollectionAmount;
                // This header ReferenceNumber is overwritten inside the attempts loop whenever any
                // attempt exists.
                objGetCollectionDetailsResponse.ReferenceNumber = collectionDetil.ReferenceNumber;
                objGetCollectionDetailsResponse.TransactionNumber = collectionDetil.TransactionNumber;
                objGetCollectionDetailsResponse.OriginalAmount = collectionDetil.OriginalAmount;
                objGetCollectionDetailsResponse.NameOnAccount = collectionDetil.NameOnAccount;
                objGetCollectionDetailsResponse.Field1 = collectionDetil.Field1;
                objGetCollectionDetailsResponse.Field2 = collectionDetil.Field2;
                objGetCollectionDetailsResponse.Field3 = collectionDetil.Field3;
                // Each item and attempt overwrites the same fields, so the result keeps the values
                // of the last item and of that item's last attempt. For example, with items A and
                // B, where B has attempts 1 and 2, the response shows B's amount and status and
                // the data of attempt 2. A null item or attempt collection throws, and no element
                // is added.
                foreach (var item in collectionDetil.WsCollectionItems)
                {
                    objGetCollectionDetailsResponse.CollectionItemType = item.CollectionItemType;
                    objGetCollectionDetailsResponse.Amount = item.Amount;
                    objGetCollectionDetailsResponse.Status = item.Status;
                    objGetCollectionDetailsResponse.CurrentAttempt = item.CurrentAttempt;
                    objGetCollectionDetailsResponse.AttemptsRemaining = item.AttemptsRemaining;
                    foreach (var items in item.WsCollectionAttempts)
                    {
                        objGetCollectionDetailsResponse.Attempt = items.Attempt;
                        objGetCollectionDetailsResponse.CollectionStatus = items.CollectionStatus;
                        objGetCollectionDetailsResponse.OriginallyScheduled = items.OriginallyScheduled;
                        objGetCollectionDetailsResponse.ReferenceNumber = items.ReferenceNumber;
                    }
                }
                // The single element is added only if every step above succeeded; otherwise the
                // list comes back empty.
                lstresp.Add(objGetCollectionDetailsResponse);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }

            return lstresp;
        }
        #endregion
        #region GetCollectionReportBuilder
        /// <summary>
        /// Gets collection report rows for the user's location and a returned-date range. It logs
        /// the request, the raw reply and the mapped list.
        /// </summary>
        public List<GetCollectionReportBuilderResponse> GetCollectionReportBuilder(GetCollectionReportBuilderReq objGetCollectionReportBuilderReq)
        {
            var lstresp = new List<GetCollectionReportBuilderResponse>();
            try
            {

                var obj = EntitiesObj.tblACHProfitStarDetail.Where(x => x.UserId == objGetCollectionReportBuilderReq.UserId.ToString()).FirstOrDefault();
                if (!Equals(obj, null))
                {
                    objGetCollectionReportBuilderReq.storeId = StoreId;
                    objGetCollectionReportBuilderReq.storeKey = StoreKey;
                    objGetCollectionReportBuilderReq.entityId = Convert.ToInt32(obj.EntityId);
                    // The same single-location lookup as in CreditandDebitReports; without a
                    // matching row, the caller's locationIds value is used.
                    objGetCollectionReportBuilderReq.locationIds = Convert.ToInt32(obj.LocationId);
                }
                var client = new TransactionReportingSoapClient();
                var intarrlocationIds = new int[] { objGetCollectionReportBuilderReq.locationIds };
                var beginTransDate = Convert.ToDateTime(objGetCollectionReportBuilderReq.returnedBeginDate);
                var endTransDate = Convert.ToDateTime(objGetCollectionReportBuilderReq.returnedEndDate);
                ErrorLogging.LogInfo("CollectionReport builder API Request parameters: ");
                // The store key is logged as a fixed mask instead of its value. The other
                // parameters are written in the clear.
                ErrorLogging.LogInfo("Storeid" + objGetCollectionReportBuilderReq.storeId.ToString() + "storeKey" + "****"
                    + "entityId" + objGetCollectionReportBuilderReq.entityId.ToString() + "intarrlocationIds" + intarrlocationIds + "beginTransDate" + beginTransDate.ToString() + "endTransDate" + endTransDate.ToString());
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                var resp = client.GetCollectionReportBuilder(objGetCollectionReportBuilderReq.storeId, objGetCollectionReportBuilderReq.storeKey, objGetCollectionReportBuilderReq.entityId, intarrlocationIds, beginTransDate, endTransDate);
                ErrorLogging.LogInfo("CollectionReport builder API result: ");
                // The whole SOAP reply is serialized into the log, including names on accounts and
                // reference numbers.
                ErrorLogging.LogInfo(new JavaScriptSerializer().Serialize(resp));
                // Each reply item becomes one response object, mapped field by field.
                foreach (var item in resp)
                {
                    var objGetCollectionReportBuilderResponse = new GetCollectionReportBuilderResponse();
                    objGetCollectionReportBuilderResponse.CollectionId = item.CollectionId;
                    objGetCollectionReportBuilderResponse.Location = item.Location;
                    objGetCollectionReportBuilderResponse.ReturnDate = item.ReturnDate;
                    objGetCollectionReportBuilderResponse.NameOnAccount = item.NameOnAccount;
                    objGetCollectionReportBuilderResponse.TransactionNumber = item.TransactionNumber;
                    objGetCollectionReportBuilderResponse.Field1 = item.Field1;
                    objGetCollectionReportBuilderResponse.Field2 = item.Field2;
                    objGetCollectionReportBuilderResponse.Field3 = item.Field3;
                    objGetCollectionReportBuilderResponse.ReferenceNumber = item.ReferenceNumber;
                    objGetCollectionReportBuilderResponse.FaceAmount = item.FaceAmount;
                    objGetCollectionReportBuilderResponse.CollectionAmount = item.CollectionAmount;
                    lstresp.Add(objGetCollectionReportBuilderResponse);
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            // This log runs after the catch as well, so a failed call is logged together with the
            // partial or empty list it returns.
            ErrorLogging.LogInfo("Response from collection report builder api:objGetCollectionReportBuilderRes ");
            ErrorLogging.LogInfo(new JavaScriptSerializer().Serialize(lstresp));

            return lstresp;
        }
        #endregion
        #endregion
    }
}
