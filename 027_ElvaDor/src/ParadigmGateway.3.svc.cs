/*
 * Wraps a set of service operations (batches, customers, items, tables, seating groups and ACH
 * transaction authorization) so that each one logs the incoming request, passes it to a
 * business-layer object, logs the result and returns it. There are two patterns. The plain
 * wrappers call BLDetails or BLDetail directly and, if an exception occurs, only log it and return
 * whatever response object they hold. The table-editing wrappers first read a "Token" header from
 * the current WCF HTTP request, call BLDetail only when TokenHandler.ValidateToken() returns true,
 * and turn exceptions into a failed response with status code "04". None of the methods shown
 * stores fields; each call builds its own business object and serializers.
 */
namespace ElvaDor
{
    using ACHProfitStar.BAL;
    using ACHProfitStar.ModelAch;
    using MobileApp.Business;
    using MobileApp.Model;
    using MobileApp.Utility;
    using System;
    using System.Reflection;
    using System.ServiceModel;
    using System.Web;
    using System.Web.Script.Serialization;

    public partial class ParadigmGateway : IParadigmGateway
    {
        /// <summary>
        /// To Create Batch.
        /// </summary>
        /// <param name="objCreateBatchReqst">Request object containing - Business hierarchy and terminal details with Google token </param>
        /// <returns>Returns CreateBatch Response .</returns>
        public CreateBatchResponse CreateBatch(CreateBatchReqst objCreateBatchReqst)
        {
            // Reflection returns the name of the running method, here "CreateBatch", so the start
            // line names the operation without a hard-coded string.
            string currentMethodName = MethodBase.GetCurrentMethod().Name;
            // The whole request is serialized with JavaScriptSerializer before any work is done,
            // so the log holds the input even when the business call later throws.
            this.WriteLog("CreateBatch Request: " + new JavaScriptSerializer().Serialize(objCreateBatchReqst));
            this.WriteLog("start function " + currentMethodName);
            // Created before the try block so that a non-null, default-valued response exists to
            // return if the business call throws before assigning one.
            CreateBatchResponse response = new CreateBatchResponse();
            try
            {
                BLDetails BL = new BLDetails();
                // The result comes entirely from BLDetails.CreateBatch; this wrapper adds no
                // validation and no token check of its own.
                response = BL.CreateBatch(objCreateBatchReqst);
                this.WriteLog("GetLocations  Response: " + new JavaScriptSerializer().Serialize(response));
            }
            catch (Exception ex)
            {
                // Convert.ToString(object) returns an empty string for null, so when the exception
                // has no inner exception this line logs only its prefix.
                this.WriteLog("GetLocations  : " + Convert.ToString(ex.InnerException));
                this.WriteLog("GetLocations  Exception Message : " + Convert.ToString(ex.Message));
            }

            // On failure the caller gets the response as last assigned: the empty instance if
            // BL.CreateBatch threw, or the business result if only the response logging threw. No
            // status fields are set on this path.
            return response;
        }

/// <summary>
/// To Get Customers.
/// </summary>
/// <param name="objGetCustomersReqst">Request object containing - Business hierarchy and terminal details with Google token </param>
/// <returns>Returns GetCustomers Response .</returns>
public GetCustomersResponse GetCustomers(GetCustomersReqst objGetCustomersReqst)
        {
            string currentMethodName = MethodBase.GetCurrentMethod().Name;
            this.WriteLog("GetCustomers Request: " + new JavaScriptSerializer().Serialize(objGetCustomersReqst));
            this.WriteLog("start function " + currentMethodName);
            // Stays the empty default if the business call throws, because the catch below sets no
            // fields.
            GetCustomersResponse response = new GetCustomersResponse();
            try
            {
                BLDetails BL = new BLDetails();
                // The request object is passed through unchanged, so filtering and paging, if any,
                // happen in BLDetails.GetCustomers.
                response = BL.GetCustomers(objGetCustomersReqst);
                this.WriteLog("Get Customers  Response: " + new JavaScriptSerializer().Serialize(response));
            }
            catch (Exception ex)
            {
                this.WriteLog("GetCustomers  : " + Convert.ToString(ex.InnerException));
                this.WriteLog("GetCustomers  Exception Message : " + Convert.ToString(ex.Message));
            }

            // An exception and a genuinely empty result both reach here as a response with default
            // fields, so callers cannot tell them apart by anything this method sets.
            return response;
        }

        /// <summary>
        /// To Add Item.
        /// </summary>
        /// <param name="objAddItemRequest">Request object containing - Business hierarchy and terminal details with Google token </param>
        /// <returns>Returns Add Item Response .</returns>
        public AddItemResponse AddItem(AddItemReqst objAddItemRequest)
        {
            string currentMethodName = MethodBase.GetCurrentMethod().Name;
            this.WriteLog("Add Item Request: " + new JavaScriptSerializer().Serialize(objAddItemRequest));
            this.WriteLog("start function " + currentMethodName);
            AddItemResponse response = new AddItemResponse();
            try
            {
                BLDetails BL = new BLDetails();
                // Same thin pattern as CreateBatch: one BLDetails call per request, with the
                // response logged only when the call returns.
                response = BL.AddItem(objAddItemRequest);
                this.WriteLog("Add Item  Response: " + new JavaScriptSerializer().Serialize(response));
            }
            catch (Exception ex)
            {
                this.WriteLog("Add Item : " + Convert.ToString(ex.InnerException));
                this.WriteLog("Add Item Exception Message : " + Convert.ToString(ex.Message));
            }

            return response;
        }

        /// <summary>
        /// To Add Update Table.
        /// </summary>
        /// <param name="objtableDetailsRequest">Request object containing - Table Details and User Details</param>
        /// <returns>Returns Add Update Table Response.</returns>
        public TableDetailsResponse AddUpdateTable(TableDetailsRequest objtableDetailsRequest)
        {
            string currentMethodName = MethodBase.GetCurrentMethod().Name;
            this.WriteLog("AddUpdateTable Request: " + new JavaScriptSerializer().Serialize(objtableDetailsRequest));
            this.WriteLog("start function " + currentMethodName);
            TokenRequest tokenRequest = new TokenRequest();
            // The token comes from the "Token" HTTP header. OperationContext.Current supplies the
            // incoming message properties, and the "httpRequest" entry is cast to
            // HttpRequestMessageProperty to reach the headers. These lines run before the try
            // block, so if no HTTP request property is present the resulting exception leaves this
            // method instead of becoming a "04" response.
            OperationContext ctx = OperationContext.Current;
            Object httpRequest = ctx.IncomingMessageProperties["httpRequest"];
            string token = ((System.ServiceModel.Channels.HttpRequestMessageProperty)httpRequest).Headers["Token"];
            // Convert.ToString on a string returns the same value, so a missing header stays null
            // here rather than becoming an empty string.
            tokenRequest.Token = Convert.ToString(token);
            tokenRequest.UserName = objtableDetailsRequest.LoggedInUserName;

            TableDetailsResponse response = new TableDetailsResponse();
            try
            {
                BLDetail Bl = new BLDetail();
                // Bl.AddUpdateTable runs only when TokenHandler.ValidateToken() returns true; in
                // this method the decision rests on that parameterless call alone.
                if (TokenHandler.ValidateToken())
                {
                    response = Bl.AddUpdateTable(objtableDetailsRequest);
                }
                else
                {
                    // Expired-token path: no business call is made, and the fresh response gets
                    // only these three status fields, all taken from Resource.
                    response.Message = Resource.TokenExpireMessage;
                    response.Status = Resource.StatusFailed;
                    response.StatusCode = Resource.TokenExpireStatusCode;
                }

                // This comes after the if/else, so both the business result and the expired-token
                // response are logged.
                this.WriteLog("AddUpdateTable Response: " + new JavaScriptSerializer().Serialize(response));
            }
            catch (Exception ex)
            {
                this.WriteLog("AddUpdateTable : " + Convert.ToString(ex.InnerException));
                this.WriteLog("AddUpdateTable Exception Message : " + Convert.ToString(ex.Message));
                // Any exception from the business call or the response logging becomes a failed
                // response that carries the exception text and status code "04". The fields are
                // written onto whatever response holds at that moment, so a business result that
                // was already assigned keeps its other data.
                response.Message = ex.Message;
                response.Status = Resource.StatusFailed;
                response.StatusCode = "04";
                // Returning here gives the same result as falling through to the final return;
                // either way the caller sees the "04" status instead of a service fault.
                return response;
            }

            return response;
        }

        /// <summary>
        /// To Delete Table.
        /// </summary>
        /// <param name="TableID">Table Id</param>
        /// <returns>Returns Delete Table Response.</returns>
        public TableDetailsResponse DeleteTable(int TableID, string LoggedInUserName, int ParentUserId)
        {
            string currentMethodName = MethodBase.GetCurrentMethod().Name;
            this.WriteLog("start function " + currentMethodName);
            // Only the table id is logged for this request; LoggedInUserName and ParentUserId do
            // not appear in the log.
            this.WriteLog("DeleteTable Request: TaxId: " + TableID);
            TokenRequest tokenRequest = new TokenRequest();
            OperationContext ctx = OperationContext.Current;
            Object httpRequest = ctx.IncomingMessageProperties["httpRequest"];
            string token = ((System.ServiceModel.Channels.HttpRequestMessageProperty)httpRequest).Headers["Token"];
            tokenRequest.Token = Convert.ToString(token);
            tokenRequest.UserName = LoggedInUserName;

            TableDetailsResponse response = new TableDetailsResponse();
            // Unlike the other token-gated methods, the business object is created before the try
            // block, so an exception from the BLDetail constructor is not converted into a "04"
            // response.
            BLDetail BL = new BLDetail();
            try
            {
                if (TokenHandler.ValidateToken())
                {
                    // All three arguments are passed through unchanged, and this method checks
                    // nothing about which user owns the table before the delete.
                    response = BL.DeleteTable(TableID, LoggedInUserName, ParentUserId);
                }
                else
                {
                    // A rejected token produces the same Resource-based message, status and code
                    // as the other token-gated operations, so clients can handle expiry the same
                    // way for every one of them.
                    response.Message = Resource.TokenExpireMessage;
                    response.Status = Resource.StatusFailed;
                    response.StatusCode = Resource.TokenExpireStatusCode;
                }

                this.WriteLog("DeleteTable Response: " + new JavaScriptSerializer().Serialize(response));
            }
            catch (Exception ex)
            {
                this.WriteLog("DeleteTable: " + Convert.ToString(ex.InnerException));
                this.WriteLog("DeleteTable Exception Message : " + Convert.ToString(ex.Message));
                response.Message = ex.Message;
                response.Status = Resource.StatusFailed;
                response.StatusCode = "04";
                return response;
            }

            return response;
        }

        /// <summary>
        /// To Add Update Table Details.
        /// </summary>
        /// <param name="objassignTableRequest">Request object containing - Assign Table Details and User Details</param>
        /// <returns>Returns Add Update Assign Table Response.</returns>
        public AssignTableResponse AddUpdateAssignTable(AssignTableRequest objassignTableRequest)
        {
            string currentMethodName = MethodBase.GetCurrentMethod().Name;
            this.WriteLog("Assign Table  Request: " + new JavaScriptSerializer().Serialize(objassignTableRequest));
            this.WriteLog("start function " + currentMethodName);
            TokenRequest tokenRequest = new TokenRequest();
            OperationContext ctx = OperationContext.Current;
            Object httpRequest = ctx.IncomingMessageProperties["httpRequest"];
            string token = ((System.ServiceModel.Channels.HttpRequestMessageProperty)httpRequest).Headers["Token"];
            tokenRequest.Token = Convert.ToString(token);
            tokenRequest.UserName = objassignTableRequest.LoggedInUserName;

            // The token header lines above run for this operation too, so the same header is
            // required before the assignment request reaches the business layer.
            AssignTableResponse response = new AssignTableResponse();
            try
            {
                BLDetail Bl = new BLDetail();
                if (TokenHandler.ValidateToken())
                {
                    // The whole assignment request, including LoggedInUserName, is handed to
                    // BLDetail.AddUpdateAssignTable, which decides whether to add or update.
                    response = Bl.AddUpdateAssignTable(objassignTableRequest);
                }
                else
                {
                    response.Message = Resource.TokenExpireMessage;
                    response.Status = Resource.StatusFailed;
                    response.StatusCode = Resource.TokenExpireStatusCode;
                }

                this.WriteLog("Add Update User Details Response: " + new JavaScriptSerializer().Serialize(response));
            }
            catch (Exception ex)
            {
                this.WriteLog("Assign Table Details : " + Convert.ToString(ex.InnerException));
                this.WriteLog("Add Update User Details Exception Message : " + Convert.ToString(ex.Message));
                // Status code "04" marks an exception here, in contrast to
                // Resource.TokenExpireStatusCode for a rejected token, so a client can separate
                // the two failures.
                response.Message = ex.Message;
                response.Status = Resource.StatusFailed;
                response.StatusCode = "04";
                return response;
            }

            return response;
        }

        /// <summary>
        /// To Add Update Seating Group
        /// </summary>
        /// <param name="objtableDetailsRequest">Request object containing - Seating Groug Details and User Details</param>
        /// <returns>Returns Add Update Seating Group Response.</returns>
        public AddUpdateSeatingGroupResponse AddUpdateSeatingGroup(TableGroupRequest objtableDetailsRequest)
        {
            string currentMethodName = MethodBase.GetCurrentMethod().Name;
            this.WriteLog("Add Seating group Table  Request: " + new JavaScriptSerializer().Serialize(objtableDetailsRequest));
            this.WriteLog("start function " + currentMethodName);
            TokenRequest tokenRequest = new TokenRequest();
            OperationContext ctx = OperationContext.Current;
            Object httpRequest = ctx.IncomingMessageProperties["httpRequest"];
            string token = ((System.ServiceModel.Channels.HttpRequestMessageProperty)httpRequest).Headers["Token"];
            tokenRequest.Token = Convert.ToString(token);
            tokenRequest.UserName = objtableDetailsRequest.LoggedInUserName;

            // The request type is TableGroupRequest while the response type is
            // AddUpdateSeatingGroupResponse. Only the LoggedInUserName property of the request is
            // read in this method.
            AddUpdateSeatingGroupResponse response = new AddUpdateSeatingGroupResponse();
            try
            {
                BLDetail Bl = new BLDetail();
                if (TokenHandler.ValidateToken())
                {
                    // Runs only after token validation succeeds; the seating-group data is
                    // forwarded untouched to BLDetail.AddUpdateSeatingGroup.
                    response = Bl.AddUpdateSeatingGroup(objtableDetailsRequest);
                }
                else
                {
                    response.Message = Resource.TokenExpireMessage;
                    response.Status = Resource.StatusFailed;
                    response.StatusCode = Resource.TokenExpireStatusCode;
                }

                this.WriteLog("Add Update User Details Response: " + new JavaScriptSerializer().Serialize(response));
            }
            catch (Exception ex)
            {
                this.WriteLog("Add Update User Details : " + Convert.ToString(ex.InnerException));
                this.WriteLog("Add Update User Details Exception Message : " + Convert.ToString(ex.Message));
                // On an exception the client receives ex.Message itself as the response message,
                // not a text from Resource.
                response.Message = ex.Message;
                response.Status = Resource.StatusFailed;
                response.StatusCode = "04";
                return response;
            }

            return response;
        }

        /// <summary>
        /// To Add Seating Group Assign Table Detail
        /// </summary>
        /// <param name="addSeatingGroupAssignTableRequest">Request object containing - Seating Groug Assign Table Details and User Details</param>
        /// <returns>Returns Add Seating Group Assign Table Response.</returns>
        public AddSeatingGroupAssignTableResponse AddSeatingGroupAssignTableDetail(AddSeatingGroupAssignTableRequest addSeatingGroupAssignTableRequest)
        {
            string currentMethodName = MethodBase.GetCurrentMethod().Name;
            this.WriteLog("AddSeatingGroupAssignTableDetail Request: " + new JavaScriptSerializer().Serialize(addSeatingGroupAssignTableRequest));
            this.WriteLog("start function " + currentMethodName);
            TokenRequest tokenRequest = new TokenRequest();
            OperationContext ctx = OperationContext.Current;
            Object httpRequest = ctx.IncomingMessageProperties["httpRequest"];
            string token = ((System.ServiceModel.Channels.HttpRequestMessageProperty)httpRequest).Headers["Token"];
            tokenRequest.Token = Convert.ToString(token);
            tokenRequest.UserName = addSeatingGroupAssignTableRequest.LoggedInUserName;

            // As in the other gated methods, this empty instance is what the client gets back with
            // only status fields filled when the token check fails.
            AddSeatingGroupAssignTableResponse response = new AddSeatingGroupAssignTableResponse();
            try
            {
                BLDetail Bl = new BLDetail();
                if (TokenHandler.ValidateToken())
                {
                    // Links a seating group to table assignments through one business call; this
                    // method forwards the request as received.
                    response = Bl.AddSeatingGroupAssignTableDetail(addSeatingGroupAssignTableRequest);
                }
                else
                {
                    response.Message = Resource.TokenExpireMessage;
                    response.Status = Resource.StatusFailed;
                    response.StatusCode = Resource.TokenExpireStatusCode;
                }

                this.WriteLog("AddSeatingGroupAssignTableDetail Response: " + new JavaScriptSerializer().Serialize(response));
            }
            catch (Exception ex)
            {
                this.WriteLog("AddSeatingGroupAssignTableDetail Details : " + Convert.ToString(ex.InnerException));
                this.WriteLog("AddSeatingGroupAssignTableDetail Exception Message : " + Convert.ToString(ex.Message));
                response.Message = ex.Message;
                response.Status = Resource.StatusFailed;
                response.StatusCode = "04";
                return response;
            }

            return response;
        }

        /// <summary>
        /// To Get Seating Group Details
        /// </summary>
        /// <param name="LoggedInUserName"></param>
        /// <param name="ParentUserId"></param>
        /// <returns>Returns Seating Group Response.</returns>
        public TableGroupResponseData GetSeatingGroupDetails(string LoggedInUserName, int LoggedInUserId, int ParentUserId, bool IsGroupDetail)
        {
            string currentMethodName = MethodBase.GetCurrentMethod().Name;
            this.WriteLog("start function " + currentMethodName);
            // Only the user name is logged as the request, although four arguments reach the
            // business layer.
            this.WriteLog("GetSeatingGroupDetails Request: " + LoggedInUserName);
            TableGroupResponseData response = new TableGroupResponseData();
            try
            {
                BLDetail Bl = new BLDetail();
                // Read operation with no token check in this method. The arguments are passed in
                // the order LoggedInUserName, LoggedInUserId, ParentUserId, IsGroupDetail, and
                // that order must match BLDetail.GetSeatingGroupDetails if either signature
                // changes.
                response = Bl.GetSeatingGroupDetails(LoggedInUserName, LoggedInUserId, ParentUserId, IsGroupDetail);

                this.WriteLog("GetTipDetails Response : " + new JavaScriptSerializer().Serialize(response));
            }
            catch (Exception ex)
            {
                this.WriteLog("GetTipDetails: " + Convert.ToString(ex.InnerException));
                this.WriteLog("GetTipDetails Exception Message : " + Convert.ToString(ex.Message));
            }

            // When an exception occurs, the default TableGroupResponseData created above is
            // returned with no status set.
            return response;
        }

        /// <summary>
        /// To Get Table Details
        /// </summary>
        /// <param name="LoggedInUserName"></param>
        /// <param name="ParentUserId"></param>
        /// <returns>Returns Get Table Details Response.</returns>
        public GetTableDetailsResponse GetTableDetails(string LoggedInUserName, int ParentUserId, bool IsAllTable)
        {
            string currentMethodName = MethodBase.GetCurrentMethod().Name;
            this.WriteLog("start function " + currentMethodName);
            this.WriteLog("GetTableDetails Request: " + LoggedInUserName);
            GetTableDetailsResponse response = new GetTableDetailsResponse();
            try
            {
                BLDetail Bl = new BLDetail();
                // IsAllTable is passed straight through; how it narrows or widens the table list
                // is decided by BLDetail.GetTableDetails, not here.
                response = Bl.GetTableDetails(LoggedInUserName, ParentUserId, IsAllTable);

                this.WriteLog("GetTipDetails Response : " + new JavaScriptSerializer().Serialize(response));
            }
            catch (Exception ex)
            {
                this.WriteLog("GetTipDetails: " + Convert.ToString(ex.InnerException));
                this.WriteLog("GetTipDetails Exception Message : " + Convert.ToString(ex.Message));
            }

            return response;
        }

        /// <summary>
        /// To Get Table Details by Employee
        /// </summary>
        /// <param name="LoggedInUserName"></param>
        /// <param name="UserId"></param>
        /// <param name="ParentUserId"></param>
        /// <returns>To Get Table Details by Employee</returns>
        public GetTableDetailsResponse GetTableDetailsByEmployee(string LoggedInUserName, int UserId, int ParentUserId)
        {
            string currentMethodName = MethodBase.GetCurrentMethod().Name;
            this.WriteLog("start function " + currentMethodName);
            this.WriteLog("GetTableDetails Request: " + LoggedInUserName);
            GetTableDetailsResponse response = new GetTableDetailsResponse();
            try
            {
                BLDetail Bl = new BLDetail();
                // Takes the same response type as GetTableDetails but selects by UserId, an
                // employee, instead of by an all-tables flag.
                response = Bl.GetTableDetailsByEmployee(LoggedInUserName, UserId, ParentUserId);

                this.WriteLog("GetTipDetails Response : " + new JavaScriptSerializer().Serialize(response));
            }
            catch (Exception ex)
            {
                this.WriteLog("GetTipDetails: " + Convert.ToString(ex.InnerException));
                this.WriteLog("GetTipDetails Exception Message : " + Convert.ToString(ex.Message));
            }

            // An exception here also ends in a default response with no status, as in the other
            // read wrappers.
            return response;
        }

        /// <summary>
        /// To Get Table Assign Details
        /// </summary>
        /// <param name="LoggedInUserName"></param>
        /// <param name="UserId"></param>
        /// <param name="ParentUserId"></param>
        /// <returns>Returns Get Table Assign Details.</returns>
        public TableAssignDetailResponse GetTableAssignDetails(string LoggedInUserName, int UserId, int ParentUserId)
        {
            string currentMethodName = MethodBase.GetCurrentMethod().Name;
            this.WriteLog("start function " + currentMethodName);
            this.WriteLog("GetTableAssignDetails Request: " + LoggedInUserName);
            TableAssignDetailResponse response = new TableAssignDetailResponse();
            try
            {
                BLDetail Bl = new BLDetail();
                // Ungated read: the user name, user id and parent user id go to
                // BLDetail.GetTableAssignDetails, and no header token is read in this method.
                response = Bl.GetTableAssignDetails(LoggedInUserName, UserId, ParentUserId);

                this.WriteLog("GetTableAssignDetails Response : " + new JavaScriptSerializer().Serialize(response));
            }
            catch (Exception ex)
            {
                this.WriteLog("GetTableAssignDetails: " + Convert.ToString(ex.InnerException));
                this.WriteLog("GetTableAssignDetails Exception Message : " + Convert.ToString(ex.Message));
            }

            return response;
        }

        /// <summary>
        /// To Get Table List
        /// </summary>
        /// <param name="LoggedInUserName"></param>
        /// <param name="ParentUserId"></param>
        /// <returns>Returns Get Table List.</returns>
        public GetClaimUnclameTableListResponse GetClaimUnclameTableEmployeeList(string LoggedInUserName, int ParentUserId)
        {
            string currentMethodName = MethodBase.GetCurrentMethod().Name;
            this.WriteLog("start function " + currentMethodName);
            this.WriteLog("GetClaimUnclameTableList Request: " + LoggedInUserName);
            GetClaimUnclameTableListResponse response = new GetClaimUnclameTableListResponse();
            try
            {
                BLDetail Bl = new BLDetail();
                // Passes only the user name and parent user id; the list contents are built by
                // BLDetail.GetClaimUnclameTableEmployeeList.
                response = Bl.GetClaimUnclameTableEmployeeList(LoggedInUserName, ParentUserId);

                this.WriteLog("GetClaimUnclameTableList Response : " + new JavaScriptSerializer().Serialize(response));
            }
            catch (Exception ex)
            {
                this.WriteLog("GetClaimUnclameTableList: " + Convert.ToString(ex.InnerException));
                this.WriteLog("GetClaimUnclameTableList Exception Message : " + Convert.ToString(ex.Message));
            }

            // Returns the default empty response when an exception occurs, because the catch block
            // only logs.
            return response;
        }

        /// <summary>
        /// To Authorize Transaction.
        /// </summary>
        /// <param name="objAuthorizeTransactionRequest">Request object containing - ACH Payment Details</param>
        /// <returns>Returns Authorize Transaction Response.</returns>
        public ACHProfitStar.ModelAch.AuthorizeTransactionResponse AuthorizeTransaction(ACHProfitStar.ModelAch.AuthorizeTransactionReq objAuthorizeTransactionRequest)
        {
            string currentMethodName = MethodBase.GetCurrentMethod().Name;
            this.WriteLog("Authorize Transaction Request: " + new JavaScriptSerializer().Serialize(objAuthorizeTransactionRequest));
            this.WriteLog("start function " + currentMethodName);
            // The response type is written with its full ACHProfitStar.ModelAch namespace, which
            // ties this operation to those ACH model types whatever else the imported namespaces
            // contain.
            ACHProfitStar.ModelAch.AuthorizeTransactionResponse response = new ACHProfitStar.ModelAch.AuthorizeTransactionResponse();
            try
            {
                BLDetails BL = new BLDetails();
                // Payment authorization is delegated entirely to BLDetails.AuthorizeTransaction;
                // this wrapper performs no token check and no validation of the payment details.
                response = BL.AuthorizeTransaction(objAuthorizeTransactionRequest);
                this.WriteLog("Authorize Transaction Response: " + new JavaScriptSerializer().Serialize(response));
            }
            catch (Exception ex)
            {
                this.WriteLog("Authorize Transaction : " + Convert.ToString(ex.InnerException));
                this.WriteLog("Authorize Transaction Exception Message : " + Convert.ToString(ex.Message));
            }

            // If authorization throws, the returned response is the default instance with no
            // status or message set by this method.
            return response;
        }
    }
}
