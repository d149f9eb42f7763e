// The service operations of ParadigmGateway.3.cs (public methods of ParadigmGateway that nothing registered), with that file's using lines.
using MobileApp.Business;
using MobileApp.Model;
using MobileApp.Utility;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Web;
using System.Web.Script.Serialization;
using System.Net.Mail;
using System.ServiceModel;
using System.ServiceModel.Channels;
using ElvaDor.Utility;
using System.ServiceModel.Web;

namespace ElvaDor
{
    public partial interface IParadigmGateway
    {
        /// <summary>
        /// Bare JSON POST whose body is one ModifierRequest. AddUpdateModifier and DeleteModifier
        /// share that type and ModifierResponse.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        ModifierResponse AddUpdateModifier(ModifierRequest modifierRequest);

        /// <summary>
        /// The bare body here is a JSON array of ModifierRequest objects, e.g. [{...},{...}]. An
        /// empty array [] still deserializes, to an empty list.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        ModifierResponse AddUpdateListModifier(List<ModifierRequest> modifiers);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        ModifierResponse DeleteModifier(ModifierRequest modifierRequest);

        /// <summary>
        /// Wrapped keys RoleName, LoggedInUserName, StartDateTime and ParentUserId. StartDateTime
        /// is a string, so its format is left to the two ends.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        GetRoleListResponse GetRoleList(string RoleName, string LoggedInUserName,string StartDateTime,int ParentUserId);

        /// <summary>
        /// RoleID has a capital D, so the wrapped key must be "RoleID".
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        RoleDataResponse DeleteRole(int RoleID, string LoggedInUserName, int ParentUserId);

        /// <summary>
        /// Six wrapped keys, four of them JSON numbers: CopyRoleId, AssignedRoleId, UserId and
        /// ParentUserId.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        AddUpdateRoleResponse AddCustomRole(string RoleName, int CopyRoleId, int AssignedRoleId, int UserId, string LoggedInUserName, int ParentUserId);

        /// <summary>
        /// Wrapped: the first two keys are lower-case taxName and loggedInUserName, unlike the
        /// capitalised keys of GetMobileTax. IsRetail is a boolean.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        TaxDataResponse GetTaxList(string taxName, string loggedInUserName, string StartDateTime ,bool IsRetail, int ParentUserId);

        /// <summary>
        /// GetMobileTax and DeleteMobileTax take the same wrapped keys, TaxID, LoggedInUserName and
        /// ParentUserId, and both return TaxDataResponse.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        TaxDataResponse GetMobileTax(int TaxID, string LoggedInUserName, int ParentUserId);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        TaxDataResponse DeleteMobileTax(int TaxID, string LoggedInUserName, int ParentUserId);

        /// <summary>
        /// A bare TaxRequest body, answered with the same TaxDataResponse as the tax lookups.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        TaxDataResponse AddUpdateTax(TaxRequest taxRequest);

        /// <summary>
        /// Bare int body: the request is just a JSON number such as 7. It returns the same detail
        /// type as AddUpdateInventoryDetails.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        InventoryItemDetailResponseData GetInventoryItemDetails(int ItemId);

        /// <summary>
        /// Wrapped: one string key and two numeric keys, ItemId and ParentUserId.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        InventoryItemResponse DeleteInventoryItem(string LoggedInUserName, int ItemId, int ParentUserId);

        /// <summary>
        /// GetInventoryItemList and GetInventoryItemData take the same GetInventoryItemRequest body
        /// but return different response types.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        InventoryItemResponse GetInventoryItemList(GetInventoryItemRequest getInventoryItemRequest);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        InventoryItemDataResponse GetInventoryItemData(GetInventoryItemRequest getInventoryItemRequest);

        /// <summary>
        /// Takes InventoryItemsRequest, plural, and returns the same detail type as
        /// GetInventoryItemDetails.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        InventoryItemDetailResponseData AddUpdateInventoryDetails(InventoryItemsRequest inventoryItemDetailRequest);

        /// <summary>
        /// Wrapped: ProductCode and LoggedInUserName are strings, and ItemId and ParentUserId are
        /// numbers.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        UpdateProductCodeResponseData UpdateInventoryProductCode(string ProductCode,string LoggedInUserName, int ItemId, int ParentUserId);

        /// <summary>
        /// The wrapped key must be spelled Tiponsubtoatal exactly like the parameter, e.g.
        /// {"LoggedInUserName":"...","Tiponsubtoatal":true,"ParentUserId":1}.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        TipInformationResponseData TipInformation(string LoggedInUserName, bool Tiponsubtoatal, int ParentUserId);

        /// <summary>
        /// A bare UpdatePrintedDataRequest body, answered with PrintedItemResponseData.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        PrintedItemResponseData UpdateInvoicePrintedItemData(UpdatePrintedDataRequest objupdatePrintedDataRequest);

        /// <summary>
        /// GenerateInvoice and PartialPayment take the same InvoiceDetailsRequest body and both
        /// answer with CashReceiptResponse, so only the operation name and URI tell them apart on
        /// the wire.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        CashReceiptResponse GenerateInvoice(InvoiceDetailsRequest invoiceDetailRequest);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        CashReceiptResponse PartialPayment(InvoiceDetailsRequest invoiceDetailRequest);

        /// <summary>
        /// DecryptedTLVData and DecryptedTLVDataWithBinRange share DecryptedDataRequest and
        /// DecryptedDataResponse. Their bodies look identical, so the URI alone decides which
        /// operation runs.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        DecryptedDataResponse DecryptedTLVData(DecryptedDataRequest decryptedDataRequest);

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
        DecryptedDataResponse DecryptedTLVDataWithBinRange(DecryptedDataRequest decryptedDataRequest);
    }
}
