namespace ACHProfitStar.com.ProfitStarmRDC {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class RDCWebServiceClient : System.ServiceModel.ClientBase<ACHProfitStar.com.ProfitStarmRDC.IRDCWebService>, ACHProfitStar.com.ProfitStarmRDC.IRDCWebService {
        
        public RDCWebServiceClient() {
        }
        
        public RDCWebServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public RDCWebServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public RDCWebServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public RDCWebServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public ACHProfitStar.com.ProfitStarmRDC.AuthenticateResponse Authenticate(ACHProfitStar.com.ProfitStarmRDC.AuthenticateRequest request) {
            return base.Channel.Authenticate(request);
        }
        
        public System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarmRDC.AuthenticateResponse> AuthenticateAsync(ACHProfitStar.com.ProfitStarmRDC.AuthenticateRequest request) {
            return base.Channel.AuthenticateAsync(request);
        }
        
        public ACHProfitStar.com.ProfitStarmRDC.GetCustomersResponse GetCustomers(ACHProfitStar.com.ProfitStarmRDC.GetCustomersRequest request) {
            return base.Channel.GetCustomers(request);
        }
        
        public System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarmRDC.GetCustomersResponse> GetCustomersAsync(ACHProfitStar.com.ProfitStarmRDC.GetCustomersRequest request) {
            return base.Channel.GetCustomersAsync(request);
        }
        
        public ACHProfitStar.com.ProfitStarmRDC.GetDataFieldsResponse GetDataFields(ACHProfitStar.com.ProfitStarmRDC.GetDataFieldsRequest request) {
            return base.Channel.GetDataFields(request);
        }
        
        public System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarmRDC.GetDataFieldsResponse> GetDataFieldsAsync(ACHProfitStar.com.ProfitStarmRDC.GetDataFieldsRequest request) {
            return base.Channel.GetDataFieldsAsync(request);
        }
        
        public ACHProfitStar.com.ProfitStarmRDC.GetSettingsResponse GetSettings(ACHProfitStar.com.ProfitStarmRDC.GetSettingsRequest request) {
            return base.Channel.GetSettings(request);
        }
        
        public System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarmRDC.GetSettingsResponse> GetSettingsAsync(ACHProfitStar.com.ProfitStarmRDC.GetSettingsRequest request) {
            return base.Channel.GetSettingsAsync(request);
        }
        
        public ACHProfitStar.com.ProfitStarmRDC.GetLocationsResponse GetLocations(ACHProfitStar.com.ProfitStarmRDC.GetLocationsRequest request) {
            return base.Channel.GetLocations(request);
        }
        
        public System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarmRDC.GetLocationsResponse> GetLocationsAsync(ACHProfitStar.com.ProfitStarmRDC.GetLocationsRequest request) {
            return base.Channel.GetLocationsAsync(request);
        }
        
        public ACHProfitStar.com.ProfitStarmRDC.GetItemImagesResponse GetItemImages(ACHProfitStar.com.ProfitStarmRDC.GetItemImagesRequest request) {
            return base.Channel.GetItemImages(request);
        }
        
        public System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarmRDC.GetItemImagesResponse> GetItemImagesAsync(ACHProfitStar.com.ProfitStarmRDC.GetItemImagesRequest request) {
            return base.Channel.GetItemImagesAsync(request);
        }
        
        public ACHProfitStar.com.ProfitStarmRDC.GetBatchesResponse GetBatches(ACHProfitStar.com.ProfitStarmRDC.GetBatchesRequest request) {
            return base.Channel.GetBatches(request);
        }
        
        public System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarmRDC.GetBatchesResponse> GetBatchesAsync(ACHProfitStar.com.ProfitStarmRDC.GetBatchesRequest request) {
            return base.Channel.GetBatchesAsync(request);
        }
        
        public ACHProfitStar.com.ProfitStarmRDC.UpdatePasswordResponse UpdatePassword(ACHProfitStar.com.ProfitStarmRDC.UpdatePasswordRequest request) {
            return base.Channel.UpdatePassword(request);
        }
        
        public System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarmRDC.UpdatePasswordResponse> UpdatePasswordAsync(ACHProfitStar.com.ProfitStarmRDC.UpdatePasswordRequest request) {
            return base.Channel.UpdatePasswordAsync(request);
        }
        
        public ACHProfitStar.com.ProfitStarmRDC.Response Logout(ACHProfitStar.com.ProfitStarmRDC.LogoutRequest request) {
            return base.Channel.Logout(request);
        }
        
        public System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarmRDC.Response> LogoutAsync(ACHProfitStar.com.ProfitStarmRDC.LogoutRequest request) {
            return base.Channel.LogoutAsync(request);
        }
        
        public ACHProfitStar.com.ProfitStarmRDC.GetItemsResponse GetItems(ACHProfitStar.com.ProfitStarmRDC.GetItemsRequest request) {
            return base.Channel.GetItems(request);
        }
        
        public System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarmRDC.GetItemsResponse> GetItemsAsync(ACHProfitStar.com.ProfitStarmRDC.GetItemsRequest request) {
            return base.Channel.GetItemsAsync(request);
        }
        
        public ACHProfitStar.com.ProfitStarmRDC.CreateBatchResponse CreateBatch(ACHProfitStar.com.ProfitStarmRDC.CreateBatchRequest request) {
            return base.Channel.CreateBatch(request);
        }
        
        public System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarmRDC.CreateBatchResponse> CreateBatchAsync(ACHProfitStar.com.ProfitStarmRDC.CreateBatchRequest request) {
            return base.Channel.CreateBatchAsync(request);
        }
        
        public ACHProfitStar.com.ProfitStarmRDC.UpdateBatchResponse UpdateBatch(ACHProfitStar.com.ProfitStarmRDC.UpdateBatchRequest request) {
            return base.Channel.UpdateBatch(request);
        }
        
        public System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarmRDC.UpdateBatchResponse> UpdateBatchAsync(ACHProfitStar.com.ProfitStarmRDC.UpdateBatchRequest request) {
            return base.Channel.UpdateBatchAsync(request);
        }
        
        public ACHProfitStar.com.ProfitStarmRDC.AddItemResponse AddItem(ACHProfitStar.com.ProfitStarmRDC.AddItemRequest request) {
            return base.Channel.AddItem(request);
        }
        
        public System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarmRDC.AddItemResponse> AddItemAsync(ACHProfitStar.com.ProfitStarmRDC.AddItemRequest request) {
            return base.Channel.AddItemAsync(request);
        }
        
        public ACHProfitStar.com.ProfitStarmRDC.UpdateItemResponse UpdateItem(ACHProfitStar.com.ProfitStarmRDC.UpdateItemRequest request) {
            return base.Channel.UpdateItem(request);
        }
        
        public System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarmRDC.UpdateItemResponse> UpdateItemAsync(ACHProfitStar.com.ProfitStarmRDC.UpdateItemRequest request) {
            return base.Channel.UpdateItemAsync(request);
        }
        
    }
}
