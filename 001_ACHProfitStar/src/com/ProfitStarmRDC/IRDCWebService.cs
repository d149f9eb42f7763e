namespace ACHProfitStar.com.ProfitStarmRDC {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="FieldType", Namespace="http://schemas.datacontract.org/2004/07/JackHenry.Eps.Mobile")]
    public enum FieldType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Transaction = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Customer = 1,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GeoLocationAccess", Namespace="JackHenry.Eps")]
    public enum GeoLocationAccess : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Disabled = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Required = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CaptureIfAvailable = 2,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://eps.jackhenry.com/mobile/rdc/", ConfigurationName="com.ProfitStarmRDC.IRDCWebService")]
    public interface IRDCWebService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://eps.jackhenry.com/mobile/rdc/IRDCWebService/Authenticate", ReplyAction="http://eps.jackhenry.com/mobile/rdc/IRDCWebService/AuthenticateResponse")]
        AuthenticateResponse Authenticate(AuthenticateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://eps.jackhenry.com/mobile/rdc/IRDCWebService/Authenticate", ReplyAction="http://eps.jackhenry.com/mobile/rdc/IRDCWebService/AuthenticateResponse")]
        System.Threading.Tasks.Task<AuthenticateResponse> AuthenticateAsync(AuthenticateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://eps.jackhenry.com/mobile/rdc/IRDCWebService/GetCustomers", ReplyAction="http://eps.jackhenry.com/mobile/rdc/IRDCWebService/GetCustomersResponse")]
        GetCustomersResponse GetCustomers(GetCustomersRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://eps.jackhenry.com/mobile/rdc/IRDCWebService/GetCustomers", ReplyAction="http://eps.jackhenry.com/mobile/rdc/IRDCWebService/GetCustomersResponse")]
        System.Threading.Tasks.Task<GetCustomersResponse> GetCustomersAsync(GetCustomersRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://eps.jackhenry.com/mobile/rdc/IRDCWebService/GetDataFields", ReplyAction="http://eps.jackhenry.com/mobile/rdc/IRDCWebService/GetDataFieldsResponse")]
        GetDataFieldsResponse GetDataFields(GetDataFieldsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://eps.jackhenry.com/mobile/rdc/IRDCWebService/GetDataFields", ReplyAction="http://eps.jackhenry.com/mobile/rdc/IRDCWebService/GetDataFieldsResponse")]
        System.Threading.Tasks.Task<GetDataFieldsResponse> GetDataFieldsAsync(GetDataFieldsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://eps.jackhenry.com/mobile/rdc/IRDCWebService/GetSettings", ReplyAction="http://eps.jackhenry.com/mobile/rdc/IRDCWebService/GetSettingsResponse")]
        GetSettingsResponse GetSettings(GetSettingsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://eps.jackhenry.com/mobile/rdc/IRDCWebService/GetSettings", ReplyAction="http://eps.jackhenry.com/mobile/rdc/IRDCWebService/GetSettingsResponse")]
        System.Threading.Tasks.Task<GetSettingsResponse> GetSettingsAsync(GetSettingsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://eps.jackhenry.com/mobile/rdc/IRDCWebService/GetLocations", ReplyAction="http://eps.jackhenry.com/mobile/rdc/IRDCWebService/GetLocationsResponse")]
        GetLocationsResponse GetLocations(GetLocationsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://eps.jackhenry.com/mobile/rdc/IRDCWebService/GetLocations", ReplyAction="http://eps.jackhenry.com/mobile/rdc/IRDCWebService/GetLocationsResponse")]
        System.Threading.Tasks.Task<GetLocationsResponse> GetLocationsAsync(GetLocationsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://eps.jackhenry.com/mobile/rdc/IRDCWebService/GetItemImages", ReplyAction="http://eps.jackhenry.com/mobile/rdc/IRDCWebService/GetItemImagesResponse")]
        GetItemImagesResponse GetItemImages(GetItemImagesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://eps.jackhenry.com/mobile/rdc/IRDCWebService/GetItemImages", ReplyAction="http://eps.jackhenry.com/mobile/rdc/IRDCWebService/GetItemImagesResponse")]
        System.Threading.Tasks.Task<GetItemImagesResponse> GetItemImagesAsync(GetItemImagesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://eps.jackhenry.com/mobile/rdc/IRDCWebService/GetBatches", ReplyAction="http://eps.jackhenry.com/mobile/rdc/IRDCWebService/GetBatchesResponse")]
        GetBatchesResponse GetBatches(GetBatchesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://eps.jackhenry.com/mobile/rdc/IRDCWebService/GetBatches", ReplyAction="http://eps.jackhenry.com/mobile/rdc/IRDCWebService/GetBatchesResponse")]
        System.Threading.Tasks.Task<GetBatchesResponse> GetBatchesAsync(GetBatchesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://eps.jackhenry.com/mobile/rdc/IRDCWebService/UpdatePassword", ReplyAction="http://eps.jackhenry.com/mobile/rdc/IRDCWebService/UpdatePasswordResponse")]
        UpdatePasswordResponse UpdatePassword(UpdatePasswordRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://eps.jackhenry.com/mobile/rdc/IRDCWebService/UpdatePassword", ReplyAction="http://eps.jackhenry.com/mobile/rdc/IRDCWebService/UpdatePasswordResponse")]
        System.Threading.Tasks.Task<UpdatePasswordResponse> UpdatePasswordAsync(UpdatePasswordRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://eps.jackhenry.com/mobile/rdc/IRDCWebService/Logout", ReplyAction="http://eps.jackhenry.com/mobile/rdc/IRDCWebService/LogoutResponse")]
        Response Logout(LogoutRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://eps.jackhenry.com/mobile/rdc/IRDCWebService/Logout", ReplyAction="http://eps.jackhenry.com/mobile/rdc/IRDCWebService/LogoutResponse")]
        System.Threading.Tasks.Task<Response> LogoutAsync(LogoutRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://eps.jackhenry.com/mobile/rdc/IRDCWebService/GetItems", ReplyAction="http://eps.jackhenry.com/mobile/rdc/IRDCWebService/GetItemsResponse")]
        GetItemsResponse GetItems(GetItemsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://eps.jackhenry.com/mobile/rdc/IRDCWebService/GetItems", ReplyAction="http://eps.jackhenry.com/mobile/rdc/IRDCWebService/GetItemsResponse")]
        System.Threading.Tasks.Task<GetItemsResponse> GetItemsAsync(GetItemsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://eps.jackhenry.com/mobile/rdc/IRDCWebService/CreateBatch", ReplyAction="http://eps.jackhenry.com/mobile/rdc/IRDCWebService/CreateBatchResponse")]
        CreateBatchResponse CreateBatch(CreateBatchRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://eps.jackhenry.com/mobile/rdc/IRDCWebService/CreateBatch", ReplyAction="http://eps.jackhenry.com/mobile/rdc/IRDCWebService/CreateBatchResponse")]
        System.Threading.Tasks.Task<CreateBatchResponse> CreateBatchAsync(CreateBatchRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://eps.jackhenry.com/mobile/rdc/IRDCWebService/UpdateBatch", ReplyAction="http://eps.jackhenry.com/mobile/rdc/IRDCWebService/UpdateBatchResponse")]
        UpdateBatchResponse UpdateBatch(UpdateBatchRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://eps.jackhenry.com/mobile/rdc/IRDCWebService/UpdateBatch", ReplyAction="http://eps.jackhenry.com/mobile/rdc/IRDCWebService/UpdateBatchResponse")]
        System.Threading.Tasks.Task<UpdateBatchResponse> UpdateBatchAsync(UpdateBatchRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://eps.jackhenry.com/mobile/rdc/IRDCWebService/AddItem", ReplyAction="http://eps.jackhenry.com/mobile/rdc/IRDCWebService/AddItemResponse")]
        AddItemResponse AddItem(AddItemRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://eps.jackhenry.com/mobile/rdc/IRDCWebService/AddItem", ReplyAction="http://eps.jackhenry.com/mobile/rdc/IRDCWebService/AddItemResponse")]
        System.Threading.Tasks.Task<AddItemResponse> AddItemAsync(AddItemRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://eps.jackhenry.com/mobile/rdc/IRDCWebService/UpdateItem", ReplyAction="http://eps.jackhenry.com/mobile/rdc/IRDCWebService/UpdateItemResponse")]
        UpdateItemResponse UpdateItem(UpdateItemRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://eps.jackhenry.com/mobile/rdc/IRDCWebService/UpdateItem", ReplyAction="http://eps.jackhenry.com/mobile/rdc/IRDCWebService/UpdateItemResponse")]
        System.Threading.Tasks.Task<UpdateItemResponse> UpdateItemAsync(UpdateItemRequest request);
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MFAStatus", Namespace="http://schemas.datacontract.org/2004/07/JackHenry.Eps.Mobile")]
    public enum MFAStatus : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Error = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Authenticated = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Failed = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Collect = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Challenge = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Blocked = 6,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ResponseResultType", Namespace="JackHenry.Eps")]
    public enum ResponseResultType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Error = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Success = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ValidationError = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NoChange = 3,
    }
}
