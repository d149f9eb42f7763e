#pragma warning disable 1591

namespace ACHProfitStar.com.ProfitStarPaymentValtwsdlReference {

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class RegisterCustomerRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="RegisterCustomer", Namespace="https://ssl.selectpayment.com/PV", Order=0)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.RegisterCustomerRequestBody Body;
        
        public RegisterCustomerRequest() {
        }
        
        public RegisterCustomerRequest(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.RegisterCustomerRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public partial class RegisterCustomerRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public long storeId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string storeKey;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int entityId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSCustomer customer;
        
        public RegisterCustomerRequestBody() {
        }
        
        public RegisterCustomerRequestBody(long storeId, string storeKey, int entityId, ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSCustomer customer) {
            this.storeId = storeId;
            this.storeKey = storeKey;
            this.entityId = entityId;
            this.customer = customer;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class RegisterCustomerResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="RegisterCustomerResponse", Namespace="https://ssl.selectpayment.com/PV", Order=0)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.RegisterCustomerResponseBody Body;
        
        public RegisterCustomerResponse() {
        }
        
        public RegisterCustomerResponse(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.RegisterCustomerResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public partial class RegisterCustomerResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSUpdateResult RegisterCustomerResult;
        
        public RegisterCustomerResponseBody() {
        }
        
        public RegisterCustomerResponseBody(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSUpdateResult RegisterCustomerResult) {
            this.RegisterCustomerResult = RegisterCustomerResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class UpdateCustomerRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UpdateCustomer", Namespace="https://ssl.selectpayment.com/PV", Order=0)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.UpdateCustomerRequestBody Body;
        
        public UpdateCustomerRequest() {
        }
        
        public UpdateCustomerRequest(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.UpdateCustomerRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public partial class UpdateCustomerRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public long storeId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string storeKey;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int entityId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string customerNumber;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSCustomer customer;
        
        public UpdateCustomerRequestBody() {
        }
        
        public UpdateCustomerRequestBody(long storeId, string storeKey, int entityId, string customerNumber, ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSCustomer customer) {
            this.storeId = storeId;
            this.storeKey = storeKey;
            this.entityId = entityId;
            this.customerNumber = customerNumber;
            this.customer = customer;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class UpdateCustomerResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UpdateCustomerResponse", Namespace="https://ssl.selectpayment.com/PV", Order=0)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.UpdateCustomerResponseBody Body;
        
        public UpdateCustomerResponse() {
        }
        
        public UpdateCustomerResponse(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.UpdateCustomerResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public partial class UpdateCustomerResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSUpdateResult UpdateCustomerResult;
        
        public UpdateCustomerResponseBody() {
        }
        
        public UpdateCustomerResponseBody(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSUpdateResult UpdateCustomerResult) {
            this.UpdateCustomerResult = UpdateCustomerResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetCustomerRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetCustomer", Namespace="https://ssl.selectpayment.com/PV", Order=0)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetCustomerRequestBody Body;
        
        public GetCustomerRequest() {
        }
        
        public GetCustomerRequest(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetCustomerRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public partial class GetCustomerRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public long storeId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string storeKey;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int entityId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string customerNumber;
        
        public GetCustomerRequestBody() {
        }
        
        public GetCustomerRequestBody(long storeId, string storeKey, int entityId, string customerNumber) {
            this.storeId = storeId;
            this.storeKey = storeKey;
            this.entityId = entityId;
            this.customerNumber = customerNumber;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetCustomerResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetCustomerResponse", Namespace="https://ssl.selectpayment.com/PV", Order=0)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetCustomerResponseBody Body;
        
        public GetCustomerResponse() {
        }
        
        public GetCustomerResponse(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetCustomerResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public partial class GetCustomerResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSCustomer GetCustomerResult;
        
        public GetCustomerResponseBody() {
        }
        
        public GetCustomerResponseBody(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSCustomer GetCustomerResult) {
            this.GetCustomerResult = GetCustomerResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetCustomerByField1Request {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetCustomerByField1", Namespace="https://ssl.selectpayment.com/PV", Order=0)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetCustomerByField1RequestBody Body;
        
        public GetCustomerByField1Request() {
        }
        
        public GetCustomerByField1Request(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetCustomerByField1RequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public partial class GetCustomerByField1RequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public long storeId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string storeKey;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int entityId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string field1;
        
        public GetCustomerByField1RequestBody() {
        }
        
        public GetCustomerByField1RequestBody(long storeId, string storeKey, int entityId, string field1) {
            this.storeId = storeId;
            this.storeKey = storeKey;
            this.entityId = entityId;
            this.field1 = field1;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetCustomerByField1Response {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetCustomerByField1Response", Namespace="https://ssl.selectpayment.com/PV", Order=0)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetCustomerByField1ResponseBody Body;
        
        public GetCustomerByField1Response() {
        }
        
        public GetCustomerByField1Response(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetCustomerByField1ResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public partial class GetCustomerByField1ResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSCustomer[] GetCustomerByField1Result;
        
        public GetCustomerByField1ResponseBody() {
        }
        
        public GetCustomerByField1ResponseBody(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSCustomer[] GetCustomerByField1Result) {
            this.GetCustomerByField1Result = GetCustomerByField1Result;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetCustomerByCardRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetCustomerByCard", Namespace="https://ssl.selectpayment.com/PV", Order=0)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetCustomerByCardRequestBody Body;
        
        public GetCustomerByCardRequest() {
        }
        
        public GetCustomerByCardRequest(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetCustomerByCardRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public partial class GetCustomerByCardRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public long storeId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string storeKey;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int entityId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string accountNumber;
        
        public GetCustomerByCardRequestBody() {
        }
        
        public GetCustomerByCardRequestBody(long storeId, string storeKey, int entityId, string accountNumber) {
            this.storeId = storeId;
            this.storeKey = storeKey;
            this.entityId = entityId;
            this.accountNumber = accountNumber;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetCustomerByCardResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetCustomerByCardResponse", Namespace="https://ssl.selectpayment.com/PV", Order=0)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetCustomerByCardResponseBody Body;
        
        public GetCustomerByCardResponse() {
        }
        
        public GetCustomerByCardResponse(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetCustomerByCardResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public partial class GetCustomerByCardResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSCustomer[] GetCustomerByCardResult;
        
        public GetCustomerByCardResponseBody() {
        }
        
        public GetCustomerByCardResponseBody(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSCustomer[] GetCustomerByCardResult) {
            this.GetCustomerByCardResult = GetCustomerByCardResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetCustomerByBankRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetCustomerByBank", Namespace="https://ssl.selectpayment.com/PV", Order=0)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetCustomerByBankRequestBody Body;
        
        public GetCustomerByBankRequest() {
        }
        
        public GetCustomerByBankRequest(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetCustomerByBankRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public partial class GetCustomerByBankRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public long storeId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string storeKey;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int entityId;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public int routingNumber;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string accountNumber;
        
        public GetCustomerByBankRequestBody() {
        }
        
        public GetCustomerByBankRequestBody(long storeId, string storeKey, int entityId, int routingNumber, string accountNumber) {
            this.storeId = storeId;
            this.storeKey = storeKey;
            this.entityId = entityId;
            this.routingNumber = routingNumber;
            this.accountNumber = accountNumber;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetCustomerByBankResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetCustomerByBankResponse", Namespace="https://ssl.selectpayment.com/PV", Order=0)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetCustomerByBankResponseBody Body;
        
        public GetCustomerByBankResponse() {
        }
        
        public GetCustomerByBankResponse(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetCustomerByBankResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public partial class GetCustomerByBankResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSCustomer[] GetCustomerByBankResult;
        
        public GetCustomerByBankResponseBody() {
        }
        
        public GetCustomerByBankResponseBody(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSCustomer[] GetCustomerByBankResult) {
            this.GetCustomerByBankResult = GetCustomerByBankResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetRegisteredAccountsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetRegisteredAccounts", Namespace="https://ssl.selectpayment.com/PV", Order=0)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetRegisteredAccountsRequestBody Body;
        
        public GetRegisteredAccountsRequest() {
        }
        
        public GetRegisteredAccountsRequest(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetRegisteredAccountsRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public partial class GetRegisteredAccountsRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public long storeId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string storeKey;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int entityId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string customerNumber;
        
        public GetRegisteredAccountsRequestBody() {
        }
        
        public GetRegisteredAccountsRequestBody(long storeId, string storeKey, int entityId, string customerNumber) {
            this.storeId = storeId;
            this.storeKey = storeKey;
            this.entityId = entityId;
            this.customerNumber = customerNumber;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetRegisteredAccountsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetRegisteredAccountsResponse", Namespace="https://ssl.selectpayment.com/PV", Order=0)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetRegisteredAccountsResponseBody Body;
        
        public GetRegisteredAccountsResponse() {
        }
        
        public GetRegisteredAccountsResponse(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetRegisteredAccountsResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public partial class GetRegisteredAccountsResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSAccount[] GetRegisteredAccountsResult;
        
        public GetRegisteredAccountsResponseBody() {
        }
        
        public GetRegisteredAccountsResponseBody(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSAccount[] GetRegisteredAccountsResult) {
            this.GetRegisteredAccountsResult = GetRegisteredAccountsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class RegisterAccountRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="RegisterAccount", Namespace="https://ssl.selectpayment.com/PV", Order=0)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.RegisterAccountRequestBody Body;
        
        public RegisterAccountRequest() {
        }
        
        public RegisterAccountRequest(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.RegisterAccountRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public partial class RegisterAccountRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public long storeId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string storeKey;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int entityId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSAccount account;
        
        public RegisterAccountRequestBody() {
        }
        
        public RegisterAccountRequestBody(long storeId, string storeKey, int entityId, ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSAccount account) {
            this.storeId = storeId;
            this.storeKey = storeKey;
            this.entityId = entityId;
            this.account = account;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class RegisterAccountResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="RegisterAccountResponse", Namespace="https://ssl.selectpayment.com/PV", Order=0)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.RegisterAccountResponseBody Body;
        
        public RegisterAccountResponse() {
        }
        
        public RegisterAccountResponse(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.RegisterAccountResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public partial class RegisterAccountResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSUpdateResult RegisterAccountResult;
        
        public RegisterAccountResponseBody() {
        }
        
        public RegisterAccountResponseBody(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSUpdateResult RegisterAccountResult) {
            this.RegisterAccountResult = RegisterAccountResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class UpdateAccountRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UpdateAccount", Namespace="https://ssl.selectpayment.com/PV", Order=0)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.UpdateAccountRequestBody Body;
        
        public UpdateAccountRequest() {
        }
        
        public UpdateAccountRequest(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.UpdateAccountRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public partial class UpdateAccountRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public long storeId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string storeKey;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int entityId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string accountRefId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSAccount account;
        
        public UpdateAccountRequestBody() {
        }
        
        public UpdateAccountRequestBody(long storeId, string storeKey, int entityId, string accountRefId, ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSAccount account) {
            this.storeId = storeId;
            this.storeKey = storeKey;
            this.entityId = entityId;
            this.accountRefId = accountRefId;
            this.account = account;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class UpdateAccountResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UpdateAccountResponse", Namespace="https://ssl.selectpayment.com/PV", Order=0)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.UpdateAccountResponseBody Body;
        
        public UpdateAccountResponse() {
        }
        
        public UpdateAccountResponse(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.UpdateAccountResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public partial class UpdateAccountResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSUpdateResult UpdateAccountResult;
        
        public UpdateAccountResponseBody() {
        }
        
        public UpdateAccountResponseBody(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSUpdateResult UpdateAccountResult) {
            this.UpdateAccountResult = UpdateAccountResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class UnregisterAccountRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UnregisterAccount", Namespace="https://ssl.selectpayment.com/PV", Order=0)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.UnregisterAccountRequestBody Body;
        
        public UnregisterAccountRequest() {
        }
        
        public UnregisterAccountRequest(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.UnregisterAccountRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public partial class UnregisterAccountRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public long storeId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string storeKey;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int entityId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string accountRefId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string reason;
        
        public UnregisterAccountRequestBody() {
        }
        
        public UnregisterAccountRequestBody(long storeId, string storeKey, int entityId, string accountRefId, string reason) {
            this.storeId = storeId;
            this.storeKey = storeKey;
            this.entityId = entityId;
            this.accountRefId = accountRefId;
            this.reason = reason;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class UnregisterAccountResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UnregisterAccountResponse", Namespace="https://ssl.selectpayment.com/PV", Order=0)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.UnregisterAccountResponseBody Body;
        
        public UnregisterAccountResponse() {
        }
        
        public UnregisterAccountResponse(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.UnregisterAccountResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public partial class UnregisterAccountResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSUpdateResult UnregisterAccountResult;
        
        public UnregisterAccountResponseBody() {
        }
        
        public UnregisterAccountResponseBody(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSUpdateResult UnregisterAccountResult) {
            this.UnregisterAccountResult = UnregisterAccountResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class UnregisterAllAccountsForCustomerRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UnregisterAllAccountsForCustomer", Namespace="https://ssl.selectpayment.com/PV", Order=0)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.UnregisterAllAccountsForCustomerRequestBody Body;
        
        public UnregisterAllAccountsForCustomerRequest() {
        }
        
        public UnregisterAllAccountsForCustomerRequest(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.UnregisterAllAccountsForCustomerRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public partial class UnregisterAllAccountsForCustomerRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public long storeId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string storeKey;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int entityId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string customerNumber;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string reason;
        
        public UnregisterAllAccountsForCustomerRequestBody() {
        }
        
        public UnregisterAllAccountsForCustomerRequestBody(long storeId, string storeKey, int entityId, string customerNumber, string reason) {
            this.storeId = storeId;
            this.storeKey = storeKey;
            this.entityId = entityId;
            this.customerNumber = customerNumber;
            this.reason = reason;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class UnregisterAllAccountsForCustomerResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UnregisterAllAccountsForCustomerResponse", Namespace="https://ssl.selectpayment.com/PV", Order=0)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.UnregisterAllAccountsForCustomerResponseBody Body;
        
        public UnregisterAllAccountsForCustomerResponse() {
        }
        
        public UnregisterAllAccountsForCustomerResponse(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.UnregisterAllAccountsForCustomerResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public partial class UnregisterAllAccountsForCustomerResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSUpdateResult UnregisterAllAccountsForCustomerResult;
        
        public UnregisterAllAccountsForCustomerResponseBody() {
        }
        
        public UnregisterAllAccountsForCustomerResponseBody(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSUpdateResult UnregisterAllAccountsForCustomerResult) {
            this.UnregisterAllAccountsForCustomerResult = UnregisterAllAccountsForCustomerResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SetupRecurringPaymentRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SetupRecurringPayment", Namespace="https://ssl.selectpayment.com/PV", Order=0)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.SetupRecurringPaymentRequestBody Body;
        
        public SetupRecurringPaymentRequest() {
        }
        
        public SetupRecurringPaymentRequest(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.SetupRecurringPaymentRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public partial class SetupRecurringPaymentRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public long storeId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string storeKey;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int entityId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSRecurring wsRecurr;
        
        public SetupRecurringPaymentRequestBody() {
        }
        
        public SetupRecurringPaymentRequestBody(long storeId, string storeKey, int entityId, ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSRecurring wsRecurr) {
            this.storeId = storeId;
            this.storeKey = storeKey;
            this.entityId = entityId;
            this.wsRecurr = wsRecurr;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SetupRecurringPaymentResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SetupRecurringPaymentResponse", Namespace="https://ssl.selectpayment.com/PV", Order=0)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.SetupRecurringPaymentResponseBody Body;
        
        public SetupRecurringPaymentResponse() {
        }
        
        public SetupRecurringPaymentResponse(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.SetupRecurringPaymentResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public partial class SetupRecurringPaymentResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSUpdateResult SetupRecurringPaymentResult;
        
        public SetupRecurringPaymentResponseBody() {
        }
        
        public SetupRecurringPaymentResponseBody(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSUpdateResult SetupRecurringPaymentResult) {
            this.SetupRecurringPaymentResult = SetupRecurringPaymentResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class UpdateRecurringPaymentRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UpdateRecurringPayment", Namespace="https://ssl.selectpayment.com/PV", Order=0)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.UpdateRecurringPaymentRequestBody Body;
        
        public UpdateRecurringPaymentRequest() {
        }
        
        public UpdateRecurringPaymentRequest(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.UpdateRecurringPaymentRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public partial class UpdateRecurringPaymentRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public long storeId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string storeKey;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int entityId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string recurringReferenceId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSRecurring wsRecurr;
        
        public UpdateRecurringPaymentRequestBody() {
        }
        
        public UpdateRecurringPaymentRequestBody(long storeId, string storeKey, int entityId, string recurringReferenceId, ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSRecurring wsRecurr) {
            this.storeId = storeId;
            this.storeKey = storeKey;
            this.entityId = entityId;
            this.recurringReferenceId = recurringReferenceId;
            this.wsRecurr = wsRecurr;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class UpdateRecurringPaymentResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UpdateRecurringPaymentResponse", Namespace="https://ssl.selectpayment.com/PV", Order=0)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.UpdateRecurringPaymentResponseBody Body;
        
        public UpdateRecurringPaymentResponse() {
        }
        
        public UpdateRecurringPaymentResponse(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.UpdateRecurringPaymentResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public partial class UpdateRecurringPaymentResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSUpdateResult UpdateRecurringPaymentResult;
        
        public UpdateRecurringPaymentResponseBody() {
        }
        
        public UpdateRecurringPaymentResponseBody(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSUpdateResult UpdateRecurringPaymentResult) {
            this.UpdateRecurringPaymentResult = UpdateRecurringPaymentResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class DisableRecurringPaymentRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="DisableRecurringPayment", Namespace="https://ssl.selectpayment.com/PV", Order=0)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.DisableRecurringPaymentRequestBody Body;
        
        public DisableRecurringPaymentRequest() {
        }
        
        public DisableRecurringPaymentRequest(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.DisableRecurringPaymentRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public partial class DisableRecurringPaymentRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public long storeId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string storeKey;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int entityId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string recurrRefId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string reason;
        
        public DisableRecurringPaymentRequestBody() {
        }
        
        public DisableRecurringPaymentRequestBody(long storeId, string storeKey, int entityId, string recurrRefId, string reason) {
            this.storeId = storeId;
            this.storeKey = storeKey;
            this.entityId = entityId;
            this.recurrRefId = recurrRefId;
            this.reason = reason;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class DisableRecurringPaymentResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="DisableRecurringPaymentResponse", Namespace="https://ssl.selectpayment.com/PV", Order=0)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.DisableRecurringPaymentResponseBody Body;
        
        public DisableRecurringPaymentResponse() {
        }
        
        public DisableRecurringPaymentResponse(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.DisableRecurringPaymentResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public partial class DisableRecurringPaymentResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSUpdateResult DisableRecurringPaymentResult;
        
        public DisableRecurringPaymentResponseBody() {
        }
        
        public DisableRecurringPaymentResponseBody(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSUpdateResult DisableRecurringPaymentResult) {
            this.DisableRecurringPaymentResult = DisableRecurringPaymentResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetRecurringRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetRecurring", Namespace="https://ssl.selectpayment.com/PV", Order=0)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetRecurringRequestBody Body;
        
        public GetRecurringRequest() {
        }
        
        public GetRecurringRequest(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetRecurringRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public partial class GetRecurringRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public long storeId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string storeKey;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int entityId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string recurrRefId;
        
        public GetRecurringRequestBody() {
        }
        
        public GetRecurringRequestBody(long storeId, string storeKey, int entityId, string recurrRefId) {
            this.storeId = storeId;
            this.storeKey = storeKey;
            this.entityId = entityId;
            this.recurrRefId = recurrRefId;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetRecurringResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetRecurringResponse", Namespace="https://ssl.selectpayment.com/PV", Order=0)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetRecurringResponseBody Body;
        
        public GetRecurringResponse() {
        }
        
        public GetRecurringResponse(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetRecurringResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public partial class GetRecurringResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSRecurring GetRecurringResult;
        
        public GetRecurringResponseBody() {
        }
        
        public GetRecurringResponseBody(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSRecurring GetRecurringResult) {
            this.GetRecurringResult = GetRecurringResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetRecurringForCustomerRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetRecurringForCustomer", Namespace="https://ssl.selectpayment.com/PV", Order=0)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetRecurringForCustomerRequestBody Body;
        
        public GetRecurringForCustomerRequest() {
        }
        
        public GetRecurringForCustomerRequest(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetRecurringForCustomerRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public partial class GetRecurringForCustomerRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public long storeId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string storeKey;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int entityId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string customerNumber;
        
        public GetRecurringForCustomerRequestBody() {
        }
        
        public GetRecurringForCustomerRequestBody(long storeId, string storeKey, int entityId, string customerNumber) {
            this.storeId = storeId;
            this.storeKey = storeKey;
            this.entityId = entityId;
            this.customerNumber = customerNumber;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetRecurringForCustomerResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetRecurringForCustomerResponse", Namespace="https://ssl.selectpayment.com/PV", Order=0)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetRecurringForCustomerResponseBody Body;
        
        public GetRecurringForCustomerResponse() {
        }
        
        public GetRecurringForCustomerResponse(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetRecurringForCustomerResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public partial class GetRecurringForCustomerResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSRecurring[] GetRecurringForCustomerResult;
        
        public GetRecurringForCustomerResponseBody() {
        }
        
        public GetRecurringForCustomerResponseBody(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSRecurring[] GetRecurringForCustomerResult) {
            this.GetRecurringForCustomerResult = GetRecurringForCustomerResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SaleFromBankAccountRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SaleFromBankAccount", Namespace="https://ssl.selectpayment.com/PV", Order=0)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.SaleFromBankAccountRequestBody Body;
        
        public SaleFromBankAccountRequest() {
        }
        
        public SaleFromBankAccountRequest(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.SaleFromBankAccountRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public partial class SaleFromBankAccountRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public long storeId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string storeKey;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int entityId;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public int locationId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string accountReferenceId;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSPaymentOrigin paymentOrigin;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSNotificationMethod notificationMethod;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=7)]
        public decimal Amount;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=8)]
        public decimal TaxAmount;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=9)]
        public decimal ShippingAmount;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=10)]
        public string terminalNumber;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=11)]
        public string TransactionNumber;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=12)]
        public string Description;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=13)]
        public string Field1;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=14)]
        public string Field2;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=15)]
        public string Field3;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=16)]
        public string CheckNumber;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=17)]
        public string clientIP;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=18)]
        public string EffectiveDate;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=19)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.FaceFeeType faceFeeType;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=20)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSOwnerApplication ownerApplication;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=21)]
        public string batchNumber;
        
        public SaleFromBankAccountRequestBody() {
        }
        
        public SaleFromBankAccountRequestBody(long storeId, string storeKey, int entityId, int locationId, string accountReferenceId, ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSPaymentOrigin paymentOrigin, ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSNotificationMethod notificationMethod, decimal Amount, decimal TaxAmount, decimal ShippingAmount, string terminalNumber, string TransactionNumber, string Description, string Field1, string Field2, string Field3, string CheckNumber, string clientIP, string EffectiveDate, ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.FaceFeeType faceFeeType, ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSOwnerApplication ownerApplication, string batchNumber) {
            this.storeId = storeId;
            this.storeKey = storeKey;
            this.entityId = entityId;
            this.locationId = locationId;
            this.accountReferenceId = accountReferenceId;
            this.paymentOrigin = paymentOrigin;
            this.notificationMethod = notificationMethod;
            this.Amount = Amount;
            this.TaxAmount = TaxAmount;
            this.ShippingAmount = ShippingAmount;
            this.terminalNumber = terminalNumber;
            this.TransactionNumber = TransactionNumber;
            this.Description = Description;
            this.Field1 = Field1;
            this.Field2 = Field2;
            this.Field3 = Field3;
            this.CheckNumber = CheckNumber;
            this.clientIP = clientIP;
            this.EffectiveDate = EffectiveDate;
            this.faceFeeType = faceFeeType;
            this.ownerApplication = ownerApplication;
            this.batchNumber = batchNumber;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SaleFromBankAccountResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SaleFromBankAccountResponse", Namespace="https://ssl.selectpayment.com/PV", Order=0)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.SaleFromBankAccountResponseBody Body;
        
        public SaleFromBankAccountResponse() {
        }
        
        public SaleFromBankAccountResponse(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.SaleFromBankAccountResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public partial class SaleFromBankAccountResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSResponseMessage SaleFromBankAccountResult;
        
        public SaleFromBankAccountResponseBody() {
        }
        
        public SaleFromBankAccountResponseBody(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSResponseMessage SaleFromBankAccountResult) {
            this.SaleFromBankAccountResult = SaleFromBankAccountResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class RecurringSaleFromBankAccountRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="RecurringSaleFromBankAccount", Namespace="https://ssl.selectpayment.com/PV", Order=0)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.RecurringSaleFromBankAccountRequestBody Body;
        
        public RecurringSaleFromBankAccountRequest() {
        }
        
        public RecurringSaleFromBankAccountRequest(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.RecurringSaleFromBankAccountRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public partial class RecurringSaleFromBankAccountRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public long storeId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string storeKey;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int entityId;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public int locationId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string accountReferenceId;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSPaymentOrigin paymentOrigin;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSNotificationMethod notificationMethod;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=7)]
        public decimal Amount;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=8)]
        public decimal TaxAmount;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=9)]
        public decimal ShippingAmount;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=10)]
        public string terminalNumber;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=11)]
        public string TransactionNumber;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=12)]
        public string Description;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=13)]
        public string Field1;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=14)]
        public string Field2;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=15)]
        public string Field3;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=16)]
        public string CheckNumber;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=17)]
        public string clientIP;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=18)]
        public string EffectiveDate;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=19)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.FaceFeeType faceFeeType;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=20)]
        public string batchNumber;
        
        public RecurringSaleFromBankAccountRequestBody() {
        }
        
        public RecurringSaleFromBankAccountRequestBody(long storeId, string storeKey, int entityId, int locationId, string accountReferenceId, ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSPaymentOrigin paymentOrigin, ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSNotificationMethod notificationMethod, decimal Amount, decimal TaxAmount, decimal ShippingAmount, string terminalNumber, string TransactionNumber, string Description, string Field1, string Field2, string Field3, string CheckNumber, string clientIP, string EffectiveDate, ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.FaceFeeType faceFeeType, string batchNumber) {
            this.storeId = storeId;
            this.storeKey = storeKey;
            this.entityId = entityId;
            this.locationId = locationId;
            this.accountReferenceId = accountReferenceId;
            this.paymentOrigin = paymentOrigin;
            this.notificationMethod = notificationMethod;
            this.Amount = Amount;
            this.TaxAmount = TaxAmount;
            this.ShippingAmount = ShippingAmount;
            this.terminalNumber = terminalNumber;
            this.TransactionNumber = TransactionNumber;
            this.Description = Description;
            this.Field1 = Field1;
            this.Field2 = Field2;
            this.Field3 = Field3;
            this.CheckNumber = CheckNumber;
            this.clientIP = clientIP;
            this.EffectiveDate = EffectiveDate;
            this.faceFeeType = faceFeeType;
            this.batchNumber = batchNumber;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class RecurringSaleFromBankAccountResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="RecurringSaleFromBankAccountResponse", Namespace="https://ssl.selectpayment.com/PV", Order=0)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.RecurringSaleFromBankAccountResponseBody Body;
        
        public RecurringSaleFromBankAccountResponse() {
        }
        
        public RecurringSaleFromBankAccountResponse(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.RecurringSaleFromBankAccountResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public partial class RecurringSaleFromBankAccountResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSResponseMessage RecurringSaleFromBankAccountResult;
        
        public RecurringSaleFromBankAccountResponseBody() {
        }
        
        public RecurringSaleFromBankAccountResponseBody(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSResponseMessage RecurringSaleFromBankAccountResult) {
            this.RecurringSaleFromBankAccountResult = RecurringSaleFromBankAccountResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CreditToBankAccountRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CreditToBankAccount", Namespace="https://ssl.selectpayment.com/PV", Order=0)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.CreditToBankAccountRequestBody Body;
        
        public CreditToBankAccountRequest() {
        }
        
        public CreditToBankAccountRequest(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.CreditToBankAccountRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public partial class CreditToBankAccountRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public long storeId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string storeKey;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int entityId;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public int locationId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string accountReferenceId;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSPaymentOrigin paymentOrigin;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSNotificationMethod notificationMethod;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=7)]
        public decimal Amount;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=8)]
        public decimal TaxAmount;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=9)]
        public decimal ShippingAmount;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=10)]
        public string terminalNumber;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=11)]
        public string TransactionNumber;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=12)]
        public string Description;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=13)]
        public string Field1;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=14)]
        public string Field2;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=15)]
        public string Field3;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=16)]
        public string CheckNumber;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=17)]
        public string clientIP;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=18)]
        public string EffectiveDate;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=19)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSOwnerApplication ownerApplication;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=20)]
        public string batchNumber;
        
        public CreditToBankAccountRequestBody() {
        }
        
        public CreditToBankAccountRequestBody(long storeId, string storeKey, int entityId, int locationId, string accountReferenceId, ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSPaymentOrigin paymentOrigin, ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSNotificationMethod notificationMethod, decimal Amount, decimal TaxAmount, decimal ShippingAmount, string terminalNumber, string TransactionNumber, string Description, string Field1, string Field2, string Field3, string CheckNumber, string clientIP, string EffectiveDate, ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSOwnerApplication ownerApplication, string batchNumber) {
            this.storeId = storeId;
            this.storeKey = storeKey;
            this.entityId = entityId;
            this.locationId = locationId;
            this.accountReferenceId = accountReferenceId;
            this.paymentOrigin = paymentOrigin;
            this.notificationMethod = notificationMethod;
            this.Amount = Amount;
            this.TaxAmount = TaxAmount;
            this.ShippingAmount = ShippingAmount;
            this.terminalNumber = terminalNumber;
            this.TransactionNumber = TransactionNumber;
            this.Description = Description;
            this.Field1 = Field1;
            this.Field2 = Field2;
            this.Field3 = Field3;
            this.CheckNumber = CheckNumber;
            this.clientIP = clientIP;
            this.EffectiveDate = EffectiveDate;
            this.ownerApplication = ownerApplication;
            this.batchNumber = batchNumber;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CreditToBankAccountResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CreditToBankAccountResponse", Namespace="https://ssl.selectpayment.com/PV", Order=0)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.CreditToBankAccountResponseBody Body;
        
        public CreditToBankAccountResponse() {
        }
        
        public CreditToBankAccountResponse(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.CreditToBankAccountResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public partial class CreditToBankAccountResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSResponseMessage CreditToBankAccountResult;
        
        public CreditToBankAccountResponseBody() {
        }
        
        public CreditToBankAccountResponseBody(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSResponseMessage CreditToBankAccountResult) {
            this.CreditToBankAccountResult = CreditToBankAccountResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SaleFromCardAccountRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SaleFromCardAccount", Namespace="https://ssl.selectpayment.com/PV", Order=0)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.SaleFromCardAccountRequestBody Body;
        
        public SaleFromCardAccountRequest() {
        }
        
        public SaleFromCardAccountRequest(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.SaleFromCardAccountRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public partial class SaleFromCardAccountRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public long storeId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string storeKey;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int entityId;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public int locationId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string accountReferenceId;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSPaymentOrigin paymentOrigin;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        public decimal Amount;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=7)]
        public decimal TaxAmount;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=8)]
        public decimal ShippingAmount;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public string terminalNumber;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=10)]
        public string TransactionNumber;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=11)]
        public string Description;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=12)]
        public string Field1;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=13)]
        public string Field2;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=14)]
        public string Field3;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=15)]
        public int CCVS;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=16)]
        public string clientIP;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=17)]
        public decimal ConvenienceFeeAmount;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=18)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSOwnerApplication ownerApplication;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=19)]
        public string batchNumber;
        
        public SaleFromCardAccountRequestBody() {
        }
        
        public SaleFromCardAccountRequestBody(long storeId, string storeKey, int entityId, int locationId, string accountReferenceId, ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSPaymentOrigin paymentOrigin, decimal Amount, decimal TaxAmount, decimal ShippingAmount, string terminalNumber, string TransactionNumber, string Description, string Field1, string Field2, string Field3, int CCVS, string clientIP, decimal ConvenienceFeeAmount, ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSOwnerApplication ownerApplication, string batchNumber) {
            this.storeId = storeId;
            this.storeKey = storeKey;
            this.entityId = entityId;
            this.locationId = locationId;
            this.accountReferenceId = accountReferenceId;
            this.paymentOrigin = paymentOrigin;
            this.Amount = Amount;
            this.TaxAmount = TaxAmount;
            this.ShippingAmount = ShippingAmount;
            this.terminalNumber = terminalNumber;
            this.TransactionNumber = TransactionNumber;
            this.Description = Description;
            this.Field1 = Field1;
            this.Field2 = Field2;
            this.Field3 = Field3;
            this.CCVS = CCVS;
            this.clientIP = clientIP;
            this.ConvenienceFeeAmount = ConvenienceFeeAmount;
            this.ownerApplication = ownerApplication;
            this.batchNumber = batchNumber;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SaleFromCardAccountResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SaleFromCardAccountResponse", Namespace="https://ssl.selectpayment.com/PV", Order=0)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.SaleFromCardAccountResponseBody Body;
        
        public SaleFromCardAccountResponse() {
        }
        
        public SaleFromCardAccountResponse(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.SaleFromCardAccountResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public partial class SaleFromCardAccountResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSResponseMessage SaleFromCardAccountResult;
        
        public SaleFromCardAccountResponseBody() {
        }
        
        public SaleFromCardAccountResponseBody(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSResponseMessage SaleFromCardAccountResult) {
            this.SaleFromCardAccountResult = SaleFromCardAccountResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CreditToCardAccountRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CreditToCardAccount", Namespace="https://ssl.selectpayment.com/PV", Order=0)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.CreditToCardAccountRequestBody Body;
        
        public CreditToCardAccountRequest() {
        }
        
        public CreditToCardAccountRequest(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.CreditToCardAccountRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public partial class CreditToCardAccountRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public long storeId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string storeKey;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int entityId;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public int locationId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string accountReferenceId;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSPaymentOrigin paymentOrigin;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        public decimal Amount;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=7)]
        public decimal TaxAmount;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=8)]
        public decimal ShippingAmount;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public string terminalNumber;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=10)]
        public string TransactionNumber;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=11)]
        public string Description;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=12)]
        public string Field1;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=13)]
        public string Field2;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=14)]
        public string Field3;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=15)]
        public int CCVS;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=16)]
        public string clientIP;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=17)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSOwnerApplication ownerApplication;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=18)]
        public string batchNumber;
        
        public CreditToCardAccountRequestBody() {
        }
        
        public CreditToCardAccountRequestBody(long storeId, string storeKey, int entityId, int locationId, string accountReferenceId, ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSPaymentOrigin paymentOrigin, decimal Amount, decimal TaxAmount, decimal ShippingAmount, string terminalNumber, string TransactionNumber, string Description, string Field1, string Field2, string Field3, int CCVS, string clientIP, ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSOwnerApplication ownerApplication, string batchNumber) {
            this.storeId = storeId;
            this.storeKey = storeKey;
            this.entityId = entityId;
            this.locationId = locationId;
            this.accountReferenceId = accountReferenceId;
            this.paymentOrigin = paymentOrigin;
            this.Amount = Amount;
            this.TaxAmount = TaxAmount;
            this.ShippingAmount = ShippingAmount;
            this.terminalNumber = terminalNumber;
            this.TransactionNumber = TransactionNumber;
            this.Description = Description;
            this.Field1 = Field1;
            this.Field2 = Field2;
            this.Field3 = Field3;
            this.CCVS = CCVS;
            this.clientIP = clientIP;
            this.ownerApplication = ownerApplication;
            this.batchNumber = batchNumber;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CreditToCardAccountResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CreditToCardAccountResponse", Namespace="https://ssl.selectpayment.com/PV", Order=0)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.CreditToCardAccountResponseBody Body;
        
        public CreditToCardAccountResponse() {
        }
        
        public CreditToCardAccountResponse(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.CreditToCardAccountResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public partial class CreditToCardAccountResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSResponseMessage CreditToCardAccountResult;
        
        public CreditToCardAccountResponseBody() {
        }
        
        public CreditToCardAccountResponseBody(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSResponseMessage CreditToCardAccountResult) {
            this.CreditToCardAccountResult = CreditToCardAccountResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetTransactionRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetTransaction", Namespace="https://ssl.selectpayment.com/PV", Order=0)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetTransactionRequestBody Body;
        
        public GetTransactionRequest() {
        }
        
        public GetTransactionRequest(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetTransactionRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public partial class GetTransactionRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public long storeId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string storeKey;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int entityId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string transactionReferenceNumber;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public bool includeImages;
        
        public GetTransactionRequestBody() {
        }
        
        public GetTransactionRequestBody(long storeId, string storeKey, int entityId, string transactionReferenceNumber, bool includeImages) {
            this.storeId = storeId;
            this.storeKey = storeKey;
            this.entityId = entityId;
            this.transactionReferenceNumber = transactionReferenceNumber;
            this.includeImages = includeImages;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetTransactionResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetTransactionResponse", Namespace="https://ssl.selectpayment.com/PV", Order=0)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetTransactionResponseBody Body;
        
        public GetTransactionResponse() {
        }
        
        public GetTransactionResponse(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetTransactionResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public partial class GetTransactionResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSTransaction GetTransactionResult;
        
        public GetTransactionResponseBody() {
        }
        
        public GetTransactionResponseBody(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSTransaction GetTransactionResult) {
            this.GetTransactionResult = GetTransactionResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class VoidTransactionRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="VoidTransaction", Namespace="https://ssl.selectpayment.com/PV", Order=0)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.VoidTransactionRequestBody Body;
        
        public VoidTransactionRequest() {
        }
        
        public VoidTransactionRequest(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.VoidTransactionRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public partial class VoidTransactionRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public long storeId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string storeKey;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int entityId;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public int locationId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string originalReferenceNumber;
        
        public VoidTransactionRequestBody() {
        }
        
        public VoidTransactionRequestBody(long storeId, string storeKey, int entityId, int locationId, string originalReferenceNumber) {
            this.storeId = storeId;
            this.storeKey = storeKey;
            this.entityId = entityId;
            this.locationId = locationId;
            this.originalReferenceNumber = originalReferenceNumber;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class VoidTransactionResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="VoidTransactionResponse", Namespace="https://ssl.selectpayment.com/PV", Order=0)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.VoidTransactionResponseBody Body;
        
        public VoidTransactionResponse() {
        }
        
        public VoidTransactionResponse(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.VoidTransactionResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public partial class VoidTransactionResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSResponseMessage VoidTransactionResult;
        
        public VoidTransactionResponseBody() {
        }
        
        public VoidTransactionResponseBody(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSResponseMessage VoidTransactionResult) {
            this.VoidTransactionResult = VoidTransactionResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class RefundTransactionRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="RefundTransaction", Namespace="https://ssl.selectpayment.com/PV", Order=0)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.RefundTransactionRequestBody Body;
        
        public RefundTransactionRequest() {
        }
        
        public RefundTransactionRequest(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.RefundTransactionRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public partial class RefundTransactionRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public long storeId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string storeKey;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int entityId;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public int locationId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string originalReferenceNumber;
        
        public RefundTransactionRequestBody() {
        }
        
        public RefundTransactionRequestBody(long storeId, string storeKey, int entityId, int locationId, string originalReferenceNumber) {
            this.storeId = storeId;
            this.storeKey = storeKey;
            this.entityId = entityId;
            this.locationId = locationId;
            this.originalReferenceNumber = originalReferenceNumber;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class RefundTransactionResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="RefundTransactionResponse", Namespace="https://ssl.selectpayment.com/PV", Order=0)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.RefundTransactionResponseBody Body;
        
        public RefundTransactionResponse() {
        }
        
        public RefundTransactionResponse(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.RefundTransactionResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public partial class RefundTransactionResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSResponseMessage RefundTransactionResult;
        
        public RefundTransactionResponseBody() {
        }
        
        public RefundTransactionResponseBody(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSResponseMessage RefundTransactionResult) {
            this.RefundTransactionResult = RefundTransactionResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetTransactionByTransactionNumberRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetTransactionByTransactionNumber", Namespace="https://ssl.selectpayment.com/PV", Order=0)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetTransactionByTransactionNumberRequestBody Body;
        
        public GetTransactionByTransactionNumberRequest() {
        }
        
        public GetTransactionByTransactionNumberRequest(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetTransactionByTransactionNumberRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public partial class GetTransactionByTransactionNumberRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public long storeId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string storeKey;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int entityId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string transactionNumber;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public bool includeImages;
        
        public GetTransactionByTransactionNumberRequestBody() {
        }
        
        public GetTransactionByTransactionNumberRequestBody(long storeId, string storeKey, int entityId, string transactionNumber, bool includeImages) {
            this.storeId = storeId;
            this.storeKey = storeKey;
            this.entityId = entityId;
            this.transactionNumber = transactionNumber;
            this.includeImages = includeImages;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetTransactionByTransactionNumberResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetTransactionByTransactionNumberResponse", Namespace="https://ssl.selectpayment.com/PV", Order=0)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetTransactionByTransactionNumberResponseBody Body;
        
        public GetTransactionByTransactionNumberResponse() {
        }
        
        public GetTransactionByTransactionNumberResponse(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetTransactionByTransactionNumberResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public partial class GetTransactionByTransactionNumberResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSTransaction GetTransactionByTransactionNumberResult;
        
        public GetTransactionByTransactionNumberResponseBody() {
        }
        
        public GetTransactionByTransactionNumberResponseBody(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSTransaction GetTransactionByTransactionNumberResult) {
            this.GetTransactionByTransactionNumberResult = GetTransactionByTransactionNumberResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetTransactionByTransactionNumber2Request {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetTransactionByTransactionNumber2", Namespace="https://ssl.selectpayment.com/PV", Order=0)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetTransactionByTransactionNumber2RequestBody Body;
        
        public GetTransactionByTransactionNumber2Request() {
        }
        
        public GetTransactionByTransactionNumber2Request(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetTransactionByTransactionNumber2RequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public partial class GetTransactionByTransactionNumber2RequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public long storeId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string storeKey;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int entityId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string transactionNumber;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public bool includeImages;
        
        public GetTransactionByTransactionNumber2RequestBody() {
        }
        
        public GetTransactionByTransactionNumber2RequestBody(long storeId, string storeKey, int entityId, string transactionNumber, bool includeImages) {
            this.storeId = storeId;
            this.storeKey = storeKey;
            this.entityId = entityId;
            this.transactionNumber = transactionNumber;
            this.includeImages = includeImages;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetTransactionByTransactionNumber2Response {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetTransactionByTransactionNumber2Response", Namespace="https://ssl.selectpayment.com/PV", Order=0)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetTransactionByTransactionNumber2ResponseBody Body;
        
        public GetTransactionByTransactionNumber2Response() {
        }
        
        public GetTransactionByTransactionNumber2Response(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetTransactionByTransactionNumber2ResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public partial class GetTransactionByTransactionNumber2ResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSTransaction2 GetTransactionByTransactionNumber2Result;
        
        public GetTransactionByTransactionNumber2ResponseBody() {
        }
        
        public GetTransactionByTransactionNumber2ResponseBody(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSTransaction2 GetTransactionByTransactionNumber2Result) {
            this.GetTransactionByTransactionNumber2Result = GetTransactionByTransactionNumber2Result;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CreateProcessingBatchRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CreateProcessingBatch", Namespace="https://ssl.selectpayment.com/PV", Order=0)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.CreateProcessingBatchRequestBody Body;
        
        public CreateProcessingBatchRequest() {
        }
        
        public CreateProcessingBatchRequest(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.CreateProcessingBatchRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public partial class CreateProcessingBatchRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public long storeId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string storeKey;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int entityId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string locationId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string terminalNumberIfKnown;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string batchNumberToCreate;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        public System.DateTime autoCloseDateTime;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=7)]
        public bool isAutoCloseDateTimeRequired;
        
        public CreateProcessingBatchRequestBody() {
        }
        
        public CreateProcessingBatchRequestBody(long storeId, string storeKey, int entityId, string locationId, string terminalNumberIfKnown, string batchNumberToCreate, System.DateTime autoCloseDateTime, bool isAutoCloseDateTimeRequired) {
            this.storeId = storeId;
            this.storeKey = storeKey;
            this.entityId = entityId;
            this.locationId = locationId;
            this.terminalNumberIfKnown = terminalNumberIfKnown;
            this.batchNumberToCreate = batchNumberToCreate;
            this.autoCloseDateTime = autoCloseDateTime;
            this.isAutoCloseDateTimeRequired = isAutoCloseDateTimeRequired;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CreateProcessingBatchResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CreateProcessingBatchResponse", Namespace="https://ssl.selectpayment.com/PV", Order=0)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.CreateProcessingBatchResponseBody Body;
        
        public CreateProcessingBatchResponse() {
        }
        
        public CreateProcessingBatchResponse(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.CreateProcessingBatchResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public partial class CreateProcessingBatchResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSUpdateResult CreateProcessingBatchResult;
        
        public CreateProcessingBatchResponseBody() {
        }
        
        public CreateProcessingBatchResponseBody(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSUpdateResult CreateProcessingBatchResult) {
            this.CreateProcessingBatchResult = CreateProcessingBatchResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CloseProcessingBatchRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CloseProcessingBatch", Namespace="https://ssl.selectpayment.com/PV", Order=0)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.CloseProcessingBatchRequestBody Body;
        
        public CloseProcessingBatchRequest() {
        }
        
        public CloseProcessingBatchRequest(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.CloseProcessingBatchRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public partial class CloseProcessingBatchRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public long storeId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string storeKey;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int entityId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string batchNumber;
        
        public CloseProcessingBatchRequestBody() {
        }
        
        public CloseProcessingBatchRequestBody(long storeId, string storeKey, int entityId, string batchNumber) {
            this.storeId = storeId;
            this.storeKey = storeKey;
            this.entityId = entityId;
            this.batchNumber = batchNumber;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CloseProcessingBatchResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CloseProcessingBatchResponse", Namespace="https://ssl.selectpayment.com/PV", Order=0)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.CloseProcessingBatchResponseBody Body;
        
        public CloseProcessingBatchResponse() {
        }
        
        public CloseProcessingBatchResponse(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.CloseProcessingBatchResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public partial class CloseProcessingBatchResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSUpdateResult CloseProcessingBatchResult;
        
        public CloseProcessingBatchResponseBody() {
        }
        
        public CloseProcessingBatchResponseBody(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSUpdateResult CloseProcessingBatchResult) {
            this.CloseProcessingBatchResult = CloseProcessingBatchResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetBatchRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetBatch", Namespace="https://ssl.selectpayment.com/PV", Order=0)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetBatchRequestBody Body;
        
        public GetBatchRequest() {
        }
        
        public GetBatchRequest(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetBatchRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public partial class GetBatchRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public long storeId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string storeKey;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int entityId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string batchNumber;
        
        public GetBatchRequestBody() {
        }
        
        public GetBatchRequestBody(long storeId, string storeKey, int entityId, string batchNumber) {
            this.storeId = storeId;
            this.storeKey = storeKey;
            this.entityId = entityId;
            this.batchNumber = batchNumber;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetBatchResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetBatchResponse", Namespace="https://ssl.selectpayment.com/PV", Order=0)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetBatchResponseBody Body;
        
        public GetBatchResponse() {
        }
        
        public GetBatchResponse(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetBatchResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public partial class GetBatchResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSBatch GetBatchResult;
        
        public GetBatchResponseBody() {
        }
        
        public GetBatchResponseBody(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSBatch GetBatchResult) {
            this.GetBatchResult = GetBatchResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetAllOpenBatchesRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetAllOpenBatches", Namespace="https://ssl.selectpayment.com/PV", Order=0)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetAllOpenBatchesRequestBody Body;
        
        public GetAllOpenBatchesRequest() {
        }
        
        public GetAllOpenBatchesRequest(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetAllOpenBatchesRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public partial class GetAllOpenBatchesRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public long storeId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string storeKey;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int entityId;
        
        public GetAllOpenBatchesRequestBody() {
        }
        
        public GetAllOpenBatchesRequestBody(long storeId, string storeKey, int entityId) {
            this.storeId = storeId;
            this.storeKey = storeKey;
            this.entityId = entityId;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetAllOpenBatchesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetAllOpenBatchesResponse", Namespace="https://ssl.selectpayment.com/PV", Order=0)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetAllOpenBatchesResponseBody Body;
        
        public GetAllOpenBatchesResponse() {
        }
        
        public GetAllOpenBatchesResponse(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetAllOpenBatchesResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public partial class GetAllOpenBatchesResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSBatch[] GetAllOpenBatchesResult;
        
        public GetAllOpenBatchesResponseBody() {
        }
        
        public GetAllOpenBatchesResponseBody(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSBatch[] GetAllOpenBatchesResult) {
            this.GetAllOpenBatchesResult = GetAllOpenBatchesResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CloseAllOpenBatchesRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CloseAllOpenBatches", Namespace="https://ssl.selectpayment.com/PV", Order=0)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.CloseAllOpenBatchesRequestBody Body;
        
        public CloseAllOpenBatchesRequest() {
        }
        
        public CloseAllOpenBatchesRequest(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.CloseAllOpenBatchesRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public partial class CloseAllOpenBatchesRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public long storeId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string storeKey;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int entityId;
        
        public CloseAllOpenBatchesRequestBody() {
        }
        
        public CloseAllOpenBatchesRequestBody(long storeId, string storeKey, int entityId) {
            this.storeId = storeId;
            this.storeKey = storeKey;
            this.entityId = entityId;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CloseAllOpenBatchesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CloseAllOpenBatchesResponse", Namespace="https://ssl.selectpayment.com/PV", Order=0)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.CloseAllOpenBatchesResponseBody Body;
        
        public CloseAllOpenBatchesResponse() {
        }
        
        public CloseAllOpenBatchesResponse(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.CloseAllOpenBatchesResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public partial class CloseAllOpenBatchesResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSUpdateResult CloseAllOpenBatchesResult;
        
        public CloseAllOpenBatchesResponseBody() {
        }
        
        public CloseAllOpenBatchesResponseBody(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSUpdateResult CloseAllOpenBatchesResult) {
            this.CloseAllOpenBatchesResult = CloseAllOpenBatchesResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class UpdateAutoCloseDateTimeRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UpdateAutoCloseDateTime", Namespace="https://ssl.selectpayment.com/PV", Order=0)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.UpdateAutoCloseDateTimeRequestBody Body;
        
        public UpdateAutoCloseDateTimeRequest() {
        }
        
        public UpdateAutoCloseDateTimeRequest(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.UpdateAutoCloseDateTimeRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public partial class UpdateAutoCloseDateTimeRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public long storeId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string storeKey;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int entityId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string batchNumber;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public System.DateTime autoCloseDateTime;
        
        public UpdateAutoCloseDateTimeRequestBody() {
        }
        
        public UpdateAutoCloseDateTimeRequestBody(long storeId, string storeKey, int entityId, string batchNumber, System.DateTime autoCloseDateTime) {
            this.storeId = storeId;
            this.storeKey = storeKey;
            this.entityId = entityId;
            this.batchNumber = batchNumber;
            this.autoCloseDateTime = autoCloseDateTime;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class UpdateAutoCloseDateTimeResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UpdateAutoCloseDateTimeResponse", Namespace="https://ssl.selectpayment.com/PV", Order=0)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.UpdateAutoCloseDateTimeResponseBody Body;
        
        public UpdateAutoCloseDateTimeResponse() {
        }
        
        public UpdateAutoCloseDateTimeResponse(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.UpdateAutoCloseDateTimeResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public partial class UpdateAutoCloseDateTimeResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSUpdateResult UpdateAutoCloseDateTimeResult;
        
        public UpdateAutoCloseDateTimeResponseBody() {
        }
        
        public UpdateAutoCloseDateTimeResponseBody(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSUpdateResult UpdateAutoCloseDateTimeResult) {
            this.UpdateAutoCloseDateTimeResult = UpdateAutoCloseDateTimeResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class TestCredentialsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="TestCredentials", Namespace="https://ssl.selectpayment.com/PV", Order=0)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.TestCredentialsRequestBody Body;
        
        public TestCredentialsRequest() {
        }
        
        public TestCredentialsRequest(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.TestCredentialsRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public partial class TestCredentialsRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public long storeId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string storeKey;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int entityId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string locationId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string terminalNumber;
        
        public TestCredentialsRequestBody() {
        }
        
        public TestCredentialsRequestBody(long storeId, string storeKey, int entityId, string locationId, string terminalNumber) {
            this.storeId = storeId;
            this.storeKey = storeKey;
            this.entityId = entityId;
            this.locationId = locationId;
            this.terminalNumber = terminalNumber;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class TestCredentialsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="TestCredentialsResponse", Namespace="https://ssl.selectpayment.com/PV", Order=0)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.TestCredentialsResponseBody Body;
        
        public TestCredentialsResponse() {
        }
        
        public TestCredentialsResponse(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.TestCredentialsResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public partial class TestCredentialsResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSUpdateResult TestCredentialsResult;
        
        public TestCredentialsResponseBody() {
        }
        
        public TestCredentialsResponseBody(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSUpdateResult TestCredentialsResult) {
            this.TestCredentialsResult = TestCredentialsResult;
        }
    }
    
}
#pragma warning restore 1591
