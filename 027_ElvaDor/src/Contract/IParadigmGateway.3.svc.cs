// The service operations of ParadigmGateway.3.svc.cs (public methods of ParadigmGateway that nothing registered), with that file's using lines.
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
using System.ServiceModel.Web;

namespace ElvaDor
{
    public partial interface IParadigmGateway
    {
        /// <summary>
        /// No UriTemplate is given, so WCF serves each operation at the service address plus its
        /// method name, e.g. POST .../CreateBatch, and renaming a method changes its URL. With the
        /// default bare body style, the JSON body is the CreateBatchReqst object itself, not
        /// wrapped in a member named after the parameter.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        CreateBatchResponse CreateBatch(CreateBatchReqst objCreateBatchReqst);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        GetCustomersResponse GetCustomers(GetCustomersReqst objGetCustomersReqst);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        AddItemResponse AddItem(AddItemReqst objAddItemRequest);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        TableDetailsResponse AddUpdateTable(TableDetailsRequest objtableDetailsRequest);

        /// <summary>
        /// WrappedRequest is needed because the operation has three parameters, and a bare body can
        /// carry only one. The JSON body is an object whose member names must match the parameter
        /// names case-sensitively, e.g. {"TableID":7,"LoggedInUserName":"...","ParentUserId":2}.
        /// Renaming a C# parameter therefore changes the field the client must send.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        TableDetailsResponse DeleteTable(int TableID, string LoggedInUserName, int ParentUserId);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        AssignTableResponse AddUpdateAssignTable(AssignTableRequest objassignTableRequest);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        AddUpdateSeatingGroupResponse AddUpdateSeatingGroup(TableGroupRequest objtableDetailsRequest);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        AddSeatingGroupAssignTableResponse AddSeatingGroupAssignTableDetail(AddSeatingGroupAssignTableRequest addSeatingGroupAssignTableRequest);

        /// <summary>
        /// IsGroupDetail travels as a JSON true or false inside the wrapped body. The response
        /// stays bare, so the TableGroupResponseData object is the whole reply.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        TableGroupResponseData GetSeatingGroupDetails(string LoggedInUserName, int LoggedInUserId, int ParentUserId, bool IsGroupDetail);

        /// <summary>
        /// This lookup takes an IsAllTable flag where GetTableDetailsByEmployee below takes a
        /// UserId, though both reply with GetTableDetailsResponse.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        GetTableDetailsResponse GetTableDetails(string LoggedInUserName, int ParentUserId, bool IsAllTable);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        GetTableDetailsResponse GetTableDetailsByEmployee(string LoggedInUserName, int UserId, int ParentUserId);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        TableAssignDetailResponse GetTableAssignDetails(string LoggedInUserName, int UserId, int ParentUserId);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        GetClaimUnclameTableListResponse GetClaimUnclameTableEmployeeList(string LoggedInUserName, int ParentUserId);

        /// <summary>
        /// The request and response types are written with their full namespace, so they bind to
        /// the ACHProfitStar.ModelAch types even if another imported namespace has a type of the
        /// same name.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        ACHProfitStar.ModelAch.AuthorizeTransactionResponse AuthorizeTransaction(ACHProfitStar.ModelAch.AuthorizeTransactionReq objAuthorizeTransactionRequest);
    }
}
