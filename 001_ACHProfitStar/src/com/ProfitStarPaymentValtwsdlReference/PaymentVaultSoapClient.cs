#pragma warning disable 1591

namespace ACHProfitStar.com.ProfitStarPaymentValtwsdlReference {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class PaymentVaultSoapClient : System.ServiceModel.ClientBase<ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap>, ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap {
        
        public PaymentVaultSoapClient() {
        }
        
        public PaymentVaultSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public PaymentVaultSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public PaymentVaultSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public PaymentVaultSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.RegisterCustomerResponse ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap.RegisterCustomer(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.RegisterCustomerRequest request) {
            return base.Channel.RegisterCustomer(request);
        }
        
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSUpdateResult RegisterCustomer(long storeId, string storeKey, int entityId, ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSCustomer customer) {
            ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.RegisterCustomerRequest inValue = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.RegisterCustomerRequest();
            inValue.Body = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.RegisterCustomerRequestBody();
            inValue.Body.storeId = storeId;
            inValue.Body.storeKey = storeKey;
            inValue.Body.entityId = entityId;
            inValue.Body.customer = customer;
            ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.RegisterCustomerResponse retVal = ((ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap)(this)).RegisterCustomer(inValue);
            return retVal.Body.RegisterCustomerResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.RegisterCustomerResponse> ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap.RegisterCustomerAsync(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.RegisterCustomerRequest request) {
            return base.Channel.RegisterCustomerAsync(request);
        }
        
        public System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.RegisterCustomerResponse> RegisterCustomerAsync(long storeId, string storeKey, int entityId, ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSCustomer customer) {
            ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.RegisterCustomerRequest inValue = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.RegisterCustomerRequest();
            inValue.Body = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.RegisterCustomerRequestBody();
            inValue.Body.storeId = storeId;
            inValue.Body.storeKey = storeKey;
            inValue.Body.entityId = entityId;
            inValue.Body.customer = customer;
            return ((ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap)(this)).RegisterCustomerAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.UpdateCustomerResponse ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap.UpdateCustomer(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.UpdateCustomerRequest request) {
            return base.Channel.UpdateCustomer(request);
        }
        
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSUpdateResult UpdateCustomer(long storeId, string storeKey, int entityId, string customerNumber, ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSCustomer customer) {
            ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.UpdateCustomerRequest inValue = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.UpdateCustomerRequest();
            inValue.Body = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.UpdateCustomerRequestBody();
            inValue.Body.storeId = storeId;
            inValue.Body.storeKey = storeKey;
            inValue.Body.entityId = entityId;
            inValue.Body.customerNumber = customerNumber;
            inValue.Body.customer = customer;
            ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.UpdateCustomerResponse retVal = ((ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap)(this)).UpdateCustomer(inValue);
            return retVal.Body.UpdateCustomerResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.UpdateCustomerResponse> ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap.UpdateCustomerAsync(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.UpdateCustomerRequest request) {
            return base.Channel.UpdateCustomerAsync(request);
        }
        
        public System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.UpdateCustomerResponse> UpdateCustomerAsync(long storeId, string storeKey, int entityId, string customerNumber, ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSCustomer customer) {
            ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.UpdateCustomerRequest inValue = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.UpdateCustomerRequest();
            inValue.Body = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.UpdateCustomerRequestBody();
            inValue.Body.storeId = storeId;
            inValue.Body.storeKey = storeKey;
            inValue.Body.entityId = entityId;
            inValue.Body.customerNumber = customerNumber;
            inValue.Body.customer = customer;
            return ((ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap)(this)).UpdateCustomerAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetCustomerResponse ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap.GetCustomer(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetCustomerRequest request) {
            return base.Channel.GetCustomer(request);
        }
        
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSCustomer GetCustomer(long storeId, string storeKey, int entityId, string customerNumber) {
            ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetCustomerRequest inValue = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetCustomerRequest();
            inValue.Body = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetCustomerRequestBody();
            inValue.Body.storeId = storeId;
            inValue.Body.storeKey = storeKey;
            inValue.Body.entityId = entityId;
            inValue.Body.customerNumber = customerNumber;
            ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetCustomerResponse retVal = ((ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap)(this)).GetCustomer(inValue);
            return retVal.Body.GetCustomerResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetCustomerResponse> ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap.GetCustomerAsync(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetCustomerRequest request) {
            return base.Channel.GetCustomerAsync(request);
        }
        
        public System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetCustomerResponse> GetCustomerAsync(long storeId, string storeKey, int entityId, string customerNumber) {
            ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetCustomerRequest inValue = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetCustomerRequest();
            inValue.Body = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetCustomerRequestBody();
            inValue.Body.storeId = storeId;
            inValue.Body.storeKey = storeKey;
            inValue.Body.entityId = entityId;
            inValue.Body.customerNumber = customerNumber;
            return ((ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap)(this)).GetCustomerAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetCustomerByField1Response ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap.GetCustomerByField1(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetCustomerByField1Request request) {
            return base.Channel.GetCustomerByField1(request);
        }
        
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSCustomer[] GetCustomerByField1(long storeId, string storeKey, int entityId, string field1) {
            ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetCustomerByField1Request inValue = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetCustomerByField1Request();
            inValue.Body = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetCustomerByField1RequestBody();
            inValue.Body.storeId = storeId;
            inValue.Body.storeKey = storeKey;
            inValue.Body.entityId = entityId;
            inValue.Body.field1 = field1;
            ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetCustomerByField1Response retVal = ((ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap)(this)).GetCustomerByField1(inValue);
            return retVal.Body.GetCustomerByField1Result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetCustomerByField1Response> ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap.GetCustomerByField1Async(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetCustomerByField1Request request) {
            return base.Channel.GetCustomerByField1Async(request);
        }
        
        public System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetCustomerByField1Response> GetCustomerByField1Async(long storeId, string storeKey, int entityId, string field1) {
            ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetCustomerByField1Request inValue = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetCustomerByField1Request();
            inValue.Body = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetCustomerByField1RequestBody();
            inValue.Body.storeId = storeId;
            inValue.Body.storeKey = storeKey;
            inValue.Body.entityId = entityId;
            inValue.Body.field1 = field1;
            return ((ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap)(this)).GetCustomerByField1Async(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetCustomerByCardResponse ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap.GetCustomerByCard(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetCustomerByCardRequest request) {
            return base.Channel.GetCustomerByCard(request);
        }
        
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSCustomer[] GetCustomerByCard(long storeId, string storeKey, int entityId, string accountNumber) {
            ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetCustomerByCardRequest inValue = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetCustomerByCardRequest();
            inValue.Body = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetCustomerByCardRequestBody();
            inValue.Body.storeId = storeId;
            inValue.Body.storeKey = storeKey;
            inValue.Body.entityId = entityId;
            inValue.Body.accountNumber = accountNumber;
            ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetCustomerByCardResponse retVal = ((ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap)(this)).GetCustomerByCard(inValue);
            return retVal.Body.GetCustomerByCardResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetCustomerByCardResponse> ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap.GetCustomerByCardAsync(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetCustomerByCardRequest request) {
            return base.Channel.GetCustomerByCardAsync(request);
        }
        
        public System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetCustomerByCardResponse> GetCustomerByCardAsync(long storeId, string storeKey, int entityId, string accountNumber) {
            ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetCustomerByCardRequest inValue = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetCustomerByCardRequest();
            inValue.Body = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetCustomerByCardRequestBody();
            inValue.Body.storeId = storeId;
            inValue.Body.storeKey = storeKey;
            inValue.Body.entityId = entityId;
            inValue.Body.accountNumber = accountNumber;
            return ((ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap)(this)).GetCustomerByCardAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetCustomerByBankResponse ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap.GetCustomerByBank(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetCustomerByBankRequest request) {
            return base.Channel.GetCustomerByBank(request);
        }
        
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSCustomer[] GetCustomerByBank(long storeId, string storeKey, int entityId, int routingNumber, string accountNumber) {
            ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetCustomerByBankRequest inValue = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetCustomerByBankRequest();
            inValue.Body = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetCustomerByBankRequestBody();
            inValue.Body.storeId = storeId;
            inValue.Body.storeKey = storeKey;
            inValue.Body.entityId = entityId;
            inValue.Body.routingNumber = routingNumber;
            inValue.Body.accountNumber = accountNumber;
            ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetCustomerByBankResponse retVal = ((ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap)(this)).GetCustomerByBank(inValue);
            return retVal.Body.GetCustomerByBankResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetCustomerByBankResponse> ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap.GetCustomerByBankAsync(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetCustomerByBankRequest request) {
            return base.Channel.GetCustomerByBankAsync(request);
        }
        
        public System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetCustomerByBankResponse> GetCustomerByBankAsync(long storeId, string storeKey, int entityId, int routingNumber, string accountNumber) {
            ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetCustomerByBankRequest inValue = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetCustomerByBankRequest();
            inValue.Body = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetCustomerByBankRequestBody();
            inValue.Body.storeId = storeId;
            inValue.Body.storeKey = storeKey;
            inValue.Body.entityId = entityId;
            inValue.Body.routingNumber = routingNumber;
            inValue.Body.accountNumber = accountNumber;
            return ((ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap)(this)).GetCustomerByBankAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetRegisteredAccountsResponse ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap.GetRegisteredAccounts(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetRegisteredAccountsRequest request) {
            return base.Channel.GetRegisteredAccounts(request);
        }
        
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSAccount[] GetRegisteredAccounts(long storeId, string storeKey, int entityId, string customerNumber) {
            ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetRegisteredAccountsRequest inValue = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetRegisteredAccountsRequest();
            inValue.Body = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetRegisteredAccountsRequestBody();
            inValue.Body.storeId = storeId;
            inValue.Body.storeKey = storeKey;
            inValue.Body.entityId = entityId;
            inValue.Body.customerNumber = customerNumber;
            ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetRegisteredAccountsResponse retVal = ((ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap)(this)).GetRegisteredAccounts(inValue);
            return retVal.Body.GetRegisteredAccountsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetRegisteredAccountsResponse> ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap.GetRegisteredAccountsAsync(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetRegisteredAccountsRequest request) {
            return base.Channel.GetRegisteredAccountsAsync(request);
        }
        
        public System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetRegisteredAccountsResponse> GetRegisteredAccountsAsync(long storeId, string storeKey, int entityId, string customerNumber) {
            ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetRegisteredAccountsRequest inValue = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetRegisteredAccountsRequest();
            inValue.Body = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetRegisteredAccountsRequestBody();
            inValue.Body.storeId = storeId;
            inValue.Body.storeKey = storeKey;
            inValue.Body.entityId = entityId;
            inValue.Body.customerNumber = customerNumber;
            return ((ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap)(this)).GetRegisteredAccountsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.RegisterAccountResponse ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap.RegisterAccount(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.RegisterAccountRequest request) {
            return base.Channel.RegisterAccount(request);
        }
        
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSUpdateResult RegisterAccount(long storeId, string storeKey, int entityId, ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSAccount account) {
            ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.RegisterAccountRequest inValue = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.RegisterAccountRequest();
            inValue.Body = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.RegisterAccountRequestBody();
            inValue.Body.storeId = storeId;
            inValue.Body.storeKey = storeKey;
            inValue.Body.entityId = entityId;
            inValue.Body.account = account;
            ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.RegisterAccountResponse retVal = ((ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap)(this)).RegisterAccount(inValue);
            return retVal.Body.RegisterAccountResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.RegisterAccountResponse> ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap.RegisterAccountAsync(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.RegisterAccountRequest request) {
            return base.Channel.RegisterAccountAsync(request);
        }
        
        public System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.RegisterAccountResponse> RegisterAccountAsync(long storeId, string storeKey, int entityId, ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSAccount account) {
            ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.RegisterAccountRequest inValue = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.RegisterAccountRequest();
            inValue.Body = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.RegisterAccountRequestBody();
            inValue.Body.storeId = storeId;
            inValue.Body.storeKey = storeKey;
            inValue.Body.entityId = entityId;
            inValue.Body.account = account;
            return ((ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap)(this)).RegisterAccountAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.UpdateAccountResponse ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap.UpdateAccount(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.UpdateAccountRequest request) {
            return base.Channel.UpdateAccount(request);
        }
        
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSUpdateResult UpdateAccount(long storeId, string storeKey, int entityId, string accountRefId, ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSAccount account) {
            ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.UpdateAccountRequest inValue = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.UpdateAccountRequest();
            inValue.Body = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.UpdateAccountRequestBody();
            inValue.Body.storeId = storeId;
            inValue.Body.storeKey = storeKey;
            inValue.Body.entityId = entityId;
            inValue.Body.accountRefId = accountRefId;
            inValue.Body.account = account;
            ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.UpdateAccountResponse retVal = ((ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap)(this)).UpdateAccount(inValue);
            return retVal.Body.UpdateAccountResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.UpdateAccountResponse> ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap.UpdateAccountAsync(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.UpdateAccountRequest request) {
            return base.Channel.UpdateAccountAsync(request);
        }
        
        public System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.UpdateAccountResponse> UpdateAccountAsync(long storeId, string storeKey, int entityId, string accountRefId, ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSAccount account) {
            ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.UpdateAccountRequest inValue = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.UpdateAccountRequest();
            inValue.Body = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.UpdateAccountRequestBody();
            inValue.Body.storeId = storeId;
            inValue.Body.storeKey = storeKey;
            inValue.Body.entityId = entityId;
            inValue.Body.accountRefId = accountRefId;
            inValue.Body.account = account;
            return ((ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap)(this)).UpdateAccountAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.UnregisterAccountResponse ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap.UnregisterAccount(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.UnregisterAccountRequest request) {
            return base.Channel.UnregisterAccount(request);
        }
        
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSUpdateResult UnregisterAccount(long storeId, string storeKey, int entityId, string accountRefId, string reason) {
            ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.UnregisterAccountRequest inValue = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.UnregisterAccountRequest();
            inValue.Body = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.UnregisterAccountRequestBody();
            inValue.Body.storeId = storeId;
            inValue.Body.storeKey = storeKey;
            inValue.Body.entityId = entityId;
            inValue.Body.accountRefId = accountRefId;
            inValue.Body.reason = reason;
            ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.UnregisterAccountResponse retVal = ((ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap)(this)).UnregisterAccount(inValue);
            return retVal.Body.UnregisterAccountResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.UnregisterAccountResponse> ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap.UnregisterAccountAsync(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.UnregisterAccountRequest request) {
            return base.Channel.UnregisterAccountAsync(request);
        }
        
        public System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.UnregisterAccountResponse> UnregisterAccountAsync(long storeId, string storeKey, int entityId, string accountRefId, string reason) {
            ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.UnregisterAccountRequest inValue = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.UnregisterAccountRequest();
            inValue.Body = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.UnregisterAccountRequestBody();
            inValue.Body.storeId = storeId;
            inValue.Body.storeKey = storeKey;
            inValue.Body.entityId = entityId;
            inValue.Body.accountRefId = accountRefId;
            inValue.Body.reason = reason;
            return ((ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap)(this)).UnregisterAccountAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.UnregisterAllAccountsForCustomerResponse ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap.UnregisterAllAccountsForCustomer(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.UnregisterAllAccountsForCustomerRequest request) {
            return base.Channel.UnregisterAllAccountsForCustomer(request);
        }
        
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSUpdateResult UnregisterAllAccountsForCustomer(long storeId, string storeKey, int entityId, string customerNumber, string reason) {
            ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.UnregisterAllAccountsForCustomerRequest inValue = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.UnregisterAllAccountsForCustomerRequest();
            inValue.Body = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.UnregisterAllAccountsForCustomerRequestBody();
            inValue.Body.storeId = storeId;
            inValue.Body.storeKey = storeKey;
            inValue.Body.entityId = entityId;
            inValue.Body.customerNumber = customerNumber;
            inValue.Body.reason = reason;
            ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.UnregisterAllAccountsForCustomerResponse retVal = ((ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap)(this)).UnregisterAllAccountsForCustomer(inValue);
            return retVal.Body.UnregisterAllAccountsForCustomerResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.UnregisterAllAccountsForCustomerResponse> ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap.UnregisterAllAccountsForCustomerAsync(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.UnregisterAllAccountsForCustomerRequest request) {
            return base.Channel.UnregisterAllAccountsForCustomerAsync(request);
        }
        
        public System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.UnregisterAllAccountsForCustomerResponse> UnregisterAllAccountsForCustomerAsync(long storeId, string storeKey, int entityId, string customerNumber, string reason) {
            ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.UnregisterAllAccountsForCustomerRequest inValue = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.UnregisterAllAccountsForCustomerRequest();
            inValue.Body = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.UnregisterAllAccountsForCustomerRequestBody();
            inValue.Body.storeId = storeId;
            inValue.Body.storeKey = storeKey;
            inValue.Body.entityId = entityId;
            inValue.Body.customerNumber = customerNumber;
            inValue.Body.reason = reason;
            return ((ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap)(this)).UnregisterAllAccountsForCustomerAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.SetupRecurringPaymentResponse ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap.SetupRecurringPayment(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.SetupRecurringPaymentRequest request) {
            return base.Channel.SetupRecurringPayment(request);
        }
        
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSUpdateResult SetupRecurringPayment(long storeId, string storeKey, int entityId, ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSRecurring wsRecurr) {
            ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.SetupRecurringPaymentRequest inValue = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.SetupRecurringPaymentRequest();
            inValue.Body = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.SetupRecurringPaymentRequestBody();
            inValue.Body.storeId = storeId;
            inValue.Body.storeKey = storeKey;
            inValue.Body.entityId = entityId;
            inValue.Body.wsRecurr = wsRecurr;
            ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.SetupRecurringPaymentResponse retVal = ((ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap)(this)).SetupRecurringPayment(inValue);
            return retVal.Body.SetupRecurringPaymentResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.SetupRecurringPaymentResponse> ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap.SetupRecurringPaymentAsync(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.SetupRecurringPaymentRequest request) {
            return base.Channel.SetupRecurringPaymentAsync(request);
        }
        
        public System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.SetupRecurringPaymentResponse> SetupRecurringPaymentAsync(long storeId, string storeKey, int entityId, ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSRecurring wsRecurr) {
            ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.SetupRecurringPaymentRequest inValue = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.SetupRecurringPaymentRequest();
            inValue.Body = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.SetupRecurringPaymentRequestBody();
            inValue.Body.storeId = storeId;
            inValue.Body.storeKey = storeKey;
            inValue.Body.entityId = entityId;
            inValue.Body.wsRecurr = wsRecurr;
            return ((ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap)(this)).SetupRecurringPaymentAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.UpdateRecurringPaymentResponse ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap.UpdateRecurringPayment(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.UpdateRecurringPaymentRequest request) {
            return base.Channel.UpdateRecurringPayment(request);
        }
        
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSUpdateResult UpdateRecurringPayment(long storeId, string storeKey, int entityId, string recurringReferenceId, ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSRecurring wsRecurr) {
            ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.UpdateRecurringPaymentRequest inValue = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.UpdateRecurringPaymentRequest();
            inValue.Body = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.UpdateRecurringPaymentRequestBody();
            inValue.Body.storeId = storeId;
            inValue.Body.storeKey = storeKey;
            inValue.Body.entityId = entityId;
            inValue.Body.recurringReferenceId = recurringReferenceId;
            inValue.Body.wsRecurr = wsRecurr;
            ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.UpdateRecurringPaymentResponse retVal = ((ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap)(this)).UpdateRecurringPayment(inValue);
            return retVal.Body.UpdateRecurringPaymentResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.UpdateRecurringPaymentResponse> ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap.UpdateRecurringPaymentAsync(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.UpdateRecurringPaymentRequest request) {
            return base.Channel.UpdateRecurringPaymentAsync(request);
        }
        
        public System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.UpdateRecurringPaymentResponse> UpdateRecurringPaymentAsync(long storeId, string storeKey, int entityId, string recurringReferenceId, ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSRecurring wsRecurr) {
            ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.UpdateRecurringPaymentRequest inValue = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.UpdateRecurringPaymentRequest();
            inValue.Body = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.UpdateRecurringPaymentRequestBody();
            inValue.Body.storeId = storeId;
            inValue.Body.storeKey = storeKey;
            inValue.Body.entityId = entityId;
            inValue.Body.recurringReferenceId = recurringReferenceId;
            inValue.Body.wsRecurr = wsRecurr;
            return ((ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap)(this)).UpdateRecurringPaymentAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.DisableRecurringPaymentResponse ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap.DisableRecurringPayment(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.DisableRecurringPaymentRequest request) {
            return base.Channel.DisableRecurringPayment(request);
        }
        
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSUpdateResult DisableRecurringPayment(long storeId, string storeKey, int entityId, string recurrRefId, string reason) {
            ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.DisableRecurringPaymentRequest inValue = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.DisableRecurringPaymentRequest();
            inValue.Body = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.DisableRecurringPaymentRequestBody();
            inValue.Body.storeId = storeId;
            inValue.Body.storeKey = storeKey;
            inValue.Body.entityId = entityId;
            inValue.Body.recurrRefId = recurrRefId;
            inValue.Body.reason = reason;
            ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.DisableRecurringPaymentResponse retVal = ((ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap)(this)).DisableRecurringPayment(inValue);
            return retVal.Body.DisableRecurringPaymentResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.DisableRecurringPaymentResponse> ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap.DisableRecurringPaymentAsync(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.DisableRecurringPaymentRequest request) {
            return base.Channel.DisableRecurringPaymentAsync(request);
        }
        
        public System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.DisableRecurringPaymentResponse> DisableRecurringPaymentAsync(long storeId, string storeKey, int entityId, string recurrRefId, string reason) {
            ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.DisableRecurringPaymentRequest inValue = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.DisableRecurringPaymentRequest();
            inValue.Body = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.DisableRecurringPaymentRequestBody();
            inValue.Body.storeId = storeId;
            inValue.Body.storeKey = storeKey;
            inValue.Body.entityId = entityId;
            inValue.Body.recurrRefId = recurrRefId;
            inValue.Body.reason = reason;
            return ((ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap)(this)).DisableRecurringPaymentAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetRecurringResponse ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap.GetRecurring(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetRecurringRequest request) {
            return base.Channel.GetRecurring(request);
        }
        
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSRecurring GetRecurring(long storeId, string storeKey, int entityId, string recurrRefId) {
            ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetRecurringRequest inValue = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetRecurringRequest();
            inValue.Body = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetRecurringRequestBody();
            inValue.Body.storeId = storeId;
            inValue.Body.storeKey = storeKey;
            inValue.Body.entityId = entityId;
            inValue.Body.recurrRefId = recurrRefId;
            ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetRecurringResponse retVal = ((ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap)(this)).GetRecurring(inValue);
            return retVal.Body.GetRecurringResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetRecurringResponse> ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap.GetRecurringAsync(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetRecurringRequest request) {
            return base.Channel.GetRecurringAsync(request);
        }
        
        public System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetRecurringResponse> GetRecurringAsync(long storeId, string storeKey, int entityId, string recurrRefId) {
            ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetRecurringRequest inValue = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetRecurringRequest();
            inValue.Body = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetRecurringRequestBody();
            inValue.Body.storeId = storeId;
            inValue.Body.storeKey = storeKey;
            inValue.Body.entityId = entityId;
            inValue.Body.recurrRefId = recurrRefId;
            return ((ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap)(this)).GetRecurringAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetRecurringForCustomerResponse ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap.GetRecurringForCustomer(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetRecurringForCustomerRequest request) {
            return base.Channel.GetRecurringForCustomer(request);
        }
        
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSRecurring[] GetRecurringForCustomer(long storeId, string storeKey, int entityId, string customerNumber) {
            ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetRecurringForCustomerRequest inValue = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetRecurringForCustomerRequest();
            inValue.Body = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetRecurringForCustomerRequestBody();
            inValue.Body.storeId = storeId;
            inValue.Body.storeKey = storeKey;
            inValue.Body.entityId = entityId;
            inValue.Body.customerNumber = customerNumber;
            ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetRecurringForCustomerResponse retVal = ((ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap)(this)).GetRecurringForCustomer(inValue);
            return retVal.Body.GetRecurringForCustomerResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetRecurringForCustomerResponse> ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap.GetRecurringForCustomerAsync(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetRecurringForCustomerRequest request) {
            return base.Channel.GetRecurringForCustomerAsync(request);
        }
        
        public System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetRecurringForCustomerResponse> GetRecurringForCustomerAsync(long storeId, string storeKey, int entityId, string customerNumber) {
            ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetRecurringForCustomerRequest inValue = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetRecurringForCustomerRequest();
            inValue.Body = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetRecurringForCustomerRequestBody();
            inValue.Body.storeId = storeId;
            inValue.Body.storeKey = storeKey;
            inValue.Body.entityId = entityId;
            inValue.Body.customerNumber = customerNumber;
            return ((ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap)(this)).GetRecurringForCustomerAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.SaleFromBankAccountResponse ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap.SaleFromBankAccount(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.SaleFromBankAccountRequest request) {
            return base.Channel.SaleFromBankAccount(request);
        }
        
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSResponseMessage SaleFromBankAccount(long storeId, string storeKey, int entityId, int locationId, string accountReferenceId, ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSPaymentOrigin paymentOrigin, ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSNotificationMethod notificationMethod, decimal Amount, decimal TaxAmount, decimal ShippingAmount, string terminalNumber, string TransactionNumber, string Description, string Field1, string Field2, string Field3, string CheckNumber, string clientIP, string EffectiveDate, ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.FaceFeeType faceFeeType, ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSOwnerApplication ownerApplication, string batchNumber) {
            ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.SaleFromBankAccountRequest inValue = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.SaleFromBankAccountRequest();
            inValue.Body = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.SaleFromBankAccountRequestBody();
            inValue.Body.storeId = storeId;
            inValue.Body.storeKey = storeKey;
            inValue.Body.entityId = entityId;
            inValue.Body.locationId = locationId;
            inValue.Body.accountReferenceId = accountReferenceId;
            inValue.Body.paymentOrigin = paymentOrigin;
            inValue.Body.notificationMethod = notificationMethod;
            inValue.Body.Amount = Amount;
            inValue.Body.TaxAmount = TaxAmount;
            inValue.Body.ShippingAmount = ShippingAmount;
            inValue.Body.terminalNumber = terminalNumber;
            inValue.Body.TransactionNumber = TransactionNumber;
            inValue.Body.Description = Description;
            inValue.Body.Field1 = Field1;
            inValue.Body.Field2 = Field2;
            inValue.Body.Field3 = Field3;
            inValue.Body.CheckNumber = CheckNumber;
            inValue.Body.clientIP = clientIP;
            inValue.Body.EffectiveDate = EffectiveDate;
            inValue.Body.faceFeeType = faceFeeType;
            inValue.Body.ownerApplication = ownerApplication;
            inValue.Body.batchNumber = batchNumber;
            ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.SaleFromBankAccountResponse retVal = ((ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap)(this)).SaleFromBankAccount(inValue);
            return retVal.Body.SaleFromBankAccountResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.SaleFromBankAccountResponse> ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap.SaleFromBankAccountAsync(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.SaleFromBankAccountRequest request) {
            return base.Channel.SaleFromBankAccountAsync(request);
        }
        
        public System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.SaleFromBankAccountResponse> SaleFromBankAccountAsync(long storeId, string storeKey, int entityId, int locationId, string accountReferenceId, ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSPaymentOrigin paymentOrigin, ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSNotificationMethod notificationMethod, decimal Amount, decimal TaxAmount, decimal ShippingAmount, string terminalNumber, string TransactionNumber, string Description, string Field1, string Field2, string Field3, string CheckNumber, string clientIP, string EffectiveDate, ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.FaceFeeType faceFeeType, ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSOwnerApplication ownerApplication, string batchNumber) {
            ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.SaleFromBankAccountRequest inValue = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.SaleFromBankAccountRequest();
            inValue.Body = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.SaleFromBankAccountRequestBody();
            inValue.Body.storeId = storeId;
            inValue.Body.storeKey = storeKey;
            inValue.Body.entityId = entityId;
            inValue.Body.locationId = locationId;
            inValue.Body.accountReferenceId = accountReferenceId;
            inValue.Body.paymentOrigin = paymentOrigin;
            inValue.Body.notificationMethod = notificationMethod;
            inValue.Body.Amount = Amount;
            inValue.Body.TaxAmount = TaxAmount;
            inValue.Body.ShippingAmount = ShippingAmount;
            inValue.Body.terminalNumber = terminalNumber;
            inValue.Body.TransactionNumber = TransactionNumber;
            inValue.Body.Description = Description;
            inValue.Body.Field1 = Field1;
            inValue.Body.Field2 = Field2;
            inValue.Body.Field3 = Field3;
            inValue.Body.CheckNumber = CheckNumber;
            inValue.Body.clientIP = clientIP;
            inValue.Body.EffectiveDate = EffectiveDate;
            inValue.Body.faceFeeType = faceFeeType;
            inValue.Body.ownerApplication = ownerApplication;
            inValue.Body.batchNumber = batchNumber;
            return ((ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap)(this)).SaleFromBankAccountAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.RecurringSaleFromBankAccountResponse ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap.RecurringSaleFromBankAccount(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.RecurringSaleFromBankAccountRequest request) {
            return base.Channel.RecurringSaleFromBankAccount(request);
        }
        
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSResponseMessage RecurringSaleFromBankAccount(long storeId, string storeKey, int entityId, int locationId, string accountReferenceId, ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSPaymentOrigin paymentOrigin, ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSNotificationMethod notificationMethod, decimal Amount, decimal TaxAmount, decimal ShippingAmount, string terminalNumber, string TransactionNumber, string Description, string Field1, string Field2, string Field3, string CheckNumber, string clientIP, string EffectiveDate, ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.FaceFeeType faceFeeType, string batchNumber) {
            ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.RecurringSaleFromBankAccountRequest inValue = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.RecurringSaleFromBankAccountRequest();
            inValue.Body = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.RecurringSaleFromBankAccountRequestBody();
            inValue.Body.storeId = storeId;
            inValue.Body.storeKey = storeKey;
            inValue.Body.entityId = entityId;
            inValue.Body.locationId = locationId;
            inValue.Body.accountReferenceId = accountReferenceId;
            inValue.Body.paymentOrigin = paymentOrigin;
            inValue.Body.notificationMethod = notificationMethod;
            inValue.Body.Amount = Amount;
            inValue.Body.TaxAmount = TaxAmount;
            inValue.Body.ShippingAmount = ShippingAmount;
            inValue.Body.terminalNumber = terminalNumber;
            inValue.Body.TransactionNumber = TransactionNumber;
            inValue.Body.Description = Description;
            inValue.Body.Field1 = Field1;
            inValue.Body.Field2 = Field2;
            inValue.Body.Field3 = Field3;
            inValue.Body.CheckNumber = CheckNumber;
            inValue.Body.clientIP = clientIP;
            inValue.Body.EffectiveDate = EffectiveDate;
            inValue.Body.faceFeeType = faceFeeType;
            inValue.Body.batchNumber = batchNumber;
            ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.RecurringSaleFromBankAccountResponse retVal = ((ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap)(this)).RecurringSaleFromBankAccount(inValue);
            return retVal.Body.RecurringSaleFromBankAccountResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.RecurringSaleFromBankAccountResponse> ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap.RecurringSaleFromBankAccountAsync(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.RecurringSaleFromBankAccountRequest request) {
            return base.Channel.RecurringSaleFromBankAccountAsync(request);
        }
        
        public System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.RecurringSaleFromBankAccountResponse> RecurringSaleFromBankAccountAsync(long storeId, string storeKey, int entityId, int locationId, string accountReferenceId, ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSPaymentOrigin paymentOrigin, ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSNotificationMethod notificationMethod, decimal Amount, decimal TaxAmount, decimal ShippingAmount, string terminalNumber, string TransactionNumber, string Description, string Field1, string Field2, string Field3, string CheckNumber, string clientIP, string EffectiveDate, ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.FaceFeeType faceFeeType, string batchNumber) {
            ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.RecurringSaleFromBankAccountRequest inValue = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.RecurringSaleFromBankAccountRequest();
            inValue.Body = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.RecurringSaleFromBankAccountRequestBody();
            inValue.Body.storeId = storeId;
            inValue.Body.storeKey = storeKey;
            inValue.Body.entityId = entityId;
            inValue.Body.locationId = locationId;
            inValue.Body.accountReferenceId = accountReferenceId;
            inValue.Body.paymentOrigin = paymentOrigin;
            inValue.Body.notificationMethod = notificationMethod;
            inValue.Body.Amount = Amount;
            inValue.Body.TaxAmount = TaxAmount;
            inValue.Body.ShippingAmount = ShippingAmount;
            inValue.Body.terminalNumber = terminalNumber;
            inValue.Body.TransactionNumber = TransactionNumber;
            inValue.Body.Description = Description;
            inValue.Body.Field1 = Field1;
            inValue.Body.Field2 = Field2;
            inValue.Body.Field3 = Field3;
            inValue.Body.CheckNumber = CheckNumber;
            inValue.Body.clientIP = clientIP;
            inValue.Body.EffectiveDate = EffectiveDate;
            inValue.Body.faceFeeType = faceFeeType;
            inValue.Body.batchNumber = batchNumber;
            return ((ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap)(this)).RecurringSaleFromBankAccountAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.CreditToBankAccountResponse ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap.CreditToBankAccount(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.CreditToBankAccountRequest request) {
            return base.Channel.CreditToBankAccount(request);
        }
        
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSResponseMessage CreditToBankAccount(long storeId, string storeKey, int entityId, int locationId, string accountReferenceId, ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSPaymentOrigin paymentOrigin, ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSNotificationMethod notificationMethod, decimal Amount, decimal TaxAmount, decimal ShippingAmount, string terminalNumber, string TransactionNumber, string Description, string Field1, string Field2, string Field3, string CheckNumber, string clientIP, string EffectiveDate, ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSOwnerApplication ownerApplication, string batchNumber) {
            ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.CreditToBankAccountRequest inValue = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.CreditToBankAccountRequest();
            inValue.Body = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.CreditToBankAccountRequestBody();
            inValue.Body.storeId = storeId;
            inValue.Body.storeKey = storeKey;
            inValue.Body.entityId = entityId;
            inValue.Body.locationId = locationId;
            inValue.Body.accountReferenceId = accountReferenceId;
            inValue.Body.paymentOrigin = paymentOrigin;
            inValue.Body.notificationMethod = notificationMethod;
            inValue.Body.Amount = Amount;
            inValue.Body.TaxAmount = TaxAmount;
            inValue.Body.ShippingAmount = ShippingAmount;
            inValue.Body.terminalNumber = terminalNumber;
            inValue.Body.TransactionNumber = TransactionNumber;
            inValue.Body.Description = Description;
            inValue.Body.Field1 = Field1;
            inValue.Body.Field2 = Field2;
            inValue.Body.Field3 = Field3;
            inValue.Body.CheckNumber = CheckNumber;
            inValue.Body.clientIP = clientIP;
            inValue.Body.EffectiveDate = EffectiveDate;
            inValue.Body.ownerApplication = ownerApplication;
            inValue.Body.batchNumber = batchNumber;
            ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.CreditToBankAccountResponse retVal = ((ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap)(this)).CreditToBankAccount(inValue);
            return retVal.Body.CreditToBankAccountResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.CreditToBankAccountResponse> ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap.CreditToBankAccountAsync(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.CreditToBankAccountRequest request) {
            return base.Channel.CreditToBankAccountAsync(request);
        }
        
        public System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.CreditToBankAccountResponse> CreditToBankAccountAsync(long storeId, string storeKey, int entityId, int locationId, string accountReferenceId, ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSPaymentOrigin paymentOrigin, ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSNotificationMethod notificationMethod, decimal Amount, decimal TaxAmount, decimal ShippingAmount, string terminalNumber, string TransactionNumber, string Description, string Field1, string Field2, string Field3, string CheckNumber, string clientIP, string EffectiveDate, ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSOwnerApplication ownerApplication, string batchNumber) {
            ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.CreditToBankAccountRequest inValue = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.CreditToBankAccountRequest();
            inValue.Body = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.CreditToBankAccountRequestBody();
            inValue.Body.storeId = storeId;
            inValue.Body.storeKey = storeKey;
            inValue.Body.entityId = entityId;
            inValue.Body.locationId = locationId;
            inValue.Body.accountReferenceId = accountReferenceId;
            inValue.Body.paymentOrigin = paymentOrigin;
            inValue.Body.notificationMethod = notificationMethod;
            inValue.Body.Amount = Amount;
            inValue.Body.TaxAmount = TaxAmount;
            inValue.Body.ShippingAmount = ShippingAmount;
            inValue.Body.terminalNumber = terminalNumber;
            inValue.Body.TransactionNumber = TransactionNumber;
            inValue.Body.Description = Description;
            inValue.Body.Field1 = Field1;
            inValue.Body.Field2 = Field2;
            inValue.Body.Field3 = Field3;
            inValue.Body.CheckNumber = CheckNumber;
            inValue.Body.clientIP = clientIP;
            inValue.Body.EffectiveDate = EffectiveDate;
            inValue.Body.ownerApplication = ownerApplication;
            inValue.Body.batchNumber = batchNumber;
            return ((ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap)(this)).CreditToBankAccountAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.SaleFromCardAccountResponse ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap.SaleFromCardAccount(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.SaleFromCardAccountRequest request) {
            return base.Channel.SaleFromCardAccount(request);
        }
        
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSResponseMessage SaleFromCardAccount(long storeId, string storeKey, int entityId, int locationId, string accountReferenceId, ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSPaymentOrigin paymentOrigin, decimal Amount, decimal TaxAmount, decimal ShippingAmount, string terminalNumber, string TransactionNumber, string Description, string Field1, string Field2, string Field3, int CCVS, string clientIP, decimal ConvenienceFeeAmount, ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSOwnerApplication ownerApplication, string batchNumber) {
            ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.SaleFromCardAccountRequest inValue = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.SaleFromCardAccountRequest();
            inValue.Body = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.SaleFromCardAccountRequestBody();
            inValue.Body.storeId = storeId;
            inValue.Body.storeKey = storeKey;
            inValue.Body.entityId = entityId;
            inValue.Body.locationId = locationId;
            inValue.Body.accountReferenceId = accountReferenceId;
            inValue.Body.paymentOrigin = paymentOrigin;
            inValue.Body.Amount = Amount;
            inValue.Body.TaxAmount = TaxAmount;
            inValue.Body.ShippingAmount = ShippingAmount;
            inValue.Body.terminalNumber = terminalNumber;
            inValue.Body.TransactionNumber = TransactionNumber;
            inValue.Body.Description = Description;
            inValue.Body.Field1 = Field1;
            inValue.Body.Field2 = Field2;
            inValue.Body.Field3 = Field3;
            inValue.Body.CCVS = CCVS;
            inValue.Body.clientIP = clientIP;
            inValue.Body.ConvenienceFeeAmount = ConvenienceFeeAmount;
            inValue.Body.ownerApplication = ownerApplication;
            inValue.Body.batchNumber = batchNumber;
            ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.SaleFromCardAccountResponse retVal = ((ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap)(this)).SaleFromCardAccount(inValue);
            return retVal.Body.SaleFromCardAccountResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.SaleFromCardAccountResponse> ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap.SaleFromCardAccountAsync(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.SaleFromCardAccountRequest request) {
            return base.Channel.SaleFromCardAccountAsync(request);
        }
        
        public System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.SaleFromCardAccountResponse> SaleFromCardAccountAsync(long storeId, string storeKey, int entityId, int locationId, string accountReferenceId, ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSPaymentOrigin paymentOrigin, decimal Amount, decimal TaxAmount, decimal ShippingAmount, string terminalNumber, string TransactionNumber, string Description, string Field1, string Field2, string Field3, int CCVS, string clientIP, decimal ConvenienceFeeAmount, ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSOwnerApplication ownerApplication, string batchNumber) {
            ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.SaleFromCardAccountRequest inValue = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.SaleFromCardAccountRequest();
            inValue.Body = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.SaleFromCardAccountRequestBody();
            inValue.Body.storeId = storeId;
            inValue.Body.storeKey = storeKey;
            inValue.Body.entityId = entityId;
            inValue.Body.locationId = locationId;
            inValue.Body.accountReferenceId = accountReferenceId;
            inValue.Body.paymentOrigin = paymentOrigin;
            inValue.Body.Amount = Amount;
            inValue.Body.TaxAmount = TaxAmount;
            inValue.Body.ShippingAmount = ShippingAmount;
            inValue.Body.terminalNumber = terminalNumber;
            inValue.Body.TransactionNumber = TransactionNumber;
            inValue.Body.Description = Description;
            inValue.Body.Field1 = Field1;
            inValue.Body.Field2 = Field2;
            inValue.Body.Field3 = Field3;
            inValue.Body.CCVS = CCVS;
            inValue.Body.clientIP = clientIP;
            inValue.Body.ConvenienceFeeAmount = ConvenienceFeeAmount;
            inValue.Body.ownerApplication = ownerApplication;
            inValue.Body.batchNumber = batchNumber;
            return ((ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap)(this)).SaleFromCardAccountAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.CreditToCardAccountResponse ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap.CreditToCardAccount(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.CreditToCardAccountRequest request) {
            return base.Channel.CreditToCardAccount(request);
        }
        
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSResponseMessage CreditToCardAccount(long storeId, string storeKey, int entityId, int locationId, string accountReferenceId, ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSPaymentOrigin paymentOrigin, decimal Amount, decimal TaxAmount, decimal ShippingAmount, string terminalNumber, string TransactionNumber, string Description, string Field1, string Field2, string Field3, int CCVS, string clientIP, ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSOwnerApplication ownerApplication, string batchNumber) {
            ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.CreditToCardAccountRequest inValue = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.CreditToCardAccountRequest();
            inValue.Body = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.CreditToCardAccountRequestBody();
            inValue.Body.storeId = storeId;
            inValue.Body.storeKey = storeKey;
            inValue.Body.entityId = entityId;
            inValue.Body.locationId = locationId;
            inValue.Body.accountReferenceId = accountReferenceId;
            inValue.Body.paymentOrigin = paymentOrigin;
            inValue.Body.Amount = Amount;
            inValue.Body.TaxAmount = TaxAmount;
            inValue.Body.ShippingAmount = ShippingAmount;
            inValue.Body.terminalNumber = terminalNumber;
            inValue.Body.TransactionNumber = TransactionNumber;
            inValue.Body.Description = Description;
            inValue.Body.Field1 = Field1;
            inValue.Body.Field2 = Field2;
            inValue.Body.Field3 = Field3;
            inValue.Body.CCVS = CCVS;
            inValue.Body.clientIP = clientIP;
            inValue.Body.ownerApplication = ownerApplication;
            inValue.Body.batchNumber = batchNumber;
            ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.CreditToCardAccountResponse retVal = ((ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap)(this)).CreditToCardAccount(inValue);
            return retVal.Body.CreditToCardAccountResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.CreditToCardAccountResponse> ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap.CreditToCardAccountAsync(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.CreditToCardAccountRequest request) {
            return base.Channel.CreditToCardAccountAsync(request);
        }
        
        public System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.CreditToCardAccountResponse> CreditToCardAccountAsync(long storeId, string storeKey, int entityId, int locationId, string accountReferenceId, ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSPaymentOrigin paymentOrigin, decimal Amount, decimal TaxAmount, decimal ShippingAmount, string terminalNumber, string TransactionNumber, string Description, string Field1, string Field2, string Field3, int CCVS, string clientIP, ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSOwnerApplication ownerApplication, string batchNumber) {
            ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.CreditToCardAccountRequest inValue = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.CreditToCardAccountRequest();
            inValue.Body = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.CreditToCardAccountRequestBody();
            inValue.Body.storeId = storeId;
            inValue.Body.storeKey = storeKey;
            inValue.Body.entityId = entityId;
            inValue.Body.locationId = locationId;
            inValue.Body.accountReferenceId = accountReferenceId;
            inValue.Body.paymentOrigin = paymentOrigin;
            inValue.Body.Amount = Amount;
            inValue.Body.TaxAmount = TaxAmount;
            inValue.Body.ShippingAmount = ShippingAmount;
            inValue.Body.terminalNumber = terminalNumber;
            inValue.Body.TransactionNumber = TransactionNumber;
            inValue.Body.Description = Description;
            inValue.Body.Field1 = Field1;
            inValue.Body.Field2 = Field2;
            inValue.Body.Field3 = Field3;
            inValue.Body.CCVS = CCVS;
            inValue.Body.clientIP = clientIP;
            inValue.Body.ownerApplication = ownerApplication;
            inValue.Body.batchNumber = batchNumber;
            return ((ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap)(this)).CreditToCardAccountAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetTransactionResponse ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap.GetTransaction(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetTransactionRequest request) {
            return base.Channel.GetTransaction(request);
        }
        
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSTransaction GetTransaction(long storeId, string storeKey, int entityId, string transactionReferenceNumber, bool includeImages) {
            ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetTransactionRequest inValue = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetTransactionRequest();
            inValue.Body = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetTransactionRequestBody();
            inValue.Body.storeId = storeId;
            inValue.Body.storeKey = storeKey;
            inValue.Body.entityId = entityId;
            inValue.Body.transactionReferenceNumber = transactionReferenceNumber;
            inValue.Body.includeImages = includeImages;
            ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetTransactionResponse retVal = ((ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap)(this)).GetTransaction(inValue);
            return retVal.Body.GetTransactionResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetTransactionResponse> ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap.GetTransactionAsync(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetTransactionRequest request) {
            return base.Channel.GetTransactionAsync(request);
        }
        
        public System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetTransactionResponse> GetTransactionAsync(long storeId, string storeKey, int entityId, string transactionReferenceNumber, bool includeImages) {
            ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetTransactionRequest inValue = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetTransactionRequest();
            inValue.Body = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetTransactionRequestBody();
            inValue.Body.storeId = storeId;
            inValue.Body.storeKey = storeKey;
            inValue.Body.entityId = entityId;
            inValue.Body.transactionReferenceNumber = transactionReferenceNumber;
            inValue.Body.includeImages = includeImages;
            return ((ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap)(this)).GetTransactionAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.VoidTransactionResponse ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap.VoidTransaction(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.VoidTransactionRequest request) {
            return base.Channel.VoidTransaction(request);
        }
        
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSResponseMessage VoidTransaction(long storeId, string storeKey, int entityId, int locationId, string originalReferenceNumber) {
            ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.VoidTransactionRequest inValue = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.VoidTransactionRequest();
            inValue.Body = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.VoidTransactionRequestBody();
            inValue.Body.storeId = storeId;
            inValue.Body.storeKey = storeKey;
            inValue.Body.entityId = entityId;
            inValue.Body.locationId = locationId;
            inValue.Body.originalReferenceNumber = originalReferenceNumber;
            ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.VoidTransactionResponse retVal = ((ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap)(this)).VoidTransaction(inValue);
            return retVal.Body.VoidTransactionResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.VoidTransactionResponse> ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap.VoidTransactionAsync(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.VoidTransactionRequest request) {
            return base.Channel.VoidTransactionAsync(request);
        }
        
        public System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.VoidTransactionResponse> VoidTransactionAsync(long storeId, string storeKey, int entityId, int locationId, string originalReferenceNumber) {
            ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.VoidTransactionRequest inValue = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.VoidTransactionRequest();
            inValue.Body = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.VoidTransactionRequestBody();
            inValue.Body.storeId = storeId;
            inValue.Body.storeKey = storeKey;
            inValue.Body.entityId = entityId;
            inValue.Body.locationId = locationId;
            inValue.Body.originalReferenceNumber = originalReferenceNumber;
            return ((ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap)(this)).VoidTransactionAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.RefundTransactionResponse ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap.RefundTransaction(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.RefundTransactionRequest request) {
            return base.Channel.RefundTransaction(request);
        }
        
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSResponseMessage RefundTransaction(long storeId, string storeKey, int entityId, int locationId, string originalReferenceNumber) {
            ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.RefundTransactionRequest inValue = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.RefundTransactionRequest();
            inValue.Body = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.RefundTransactionRequestBody();
            inValue.Body.storeId = storeId;
            inValue.Body.storeKey = storeKey;
            inValue.Body.entityId = entityId;
            inValue.Body.locationId = locationId;
            inValue.Body.originalReferenceNumber = originalReferenceNumber;
            ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.RefundTransactionResponse retVal = ((ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap)(this)).RefundTransaction(inValue);
            return retVal.Body.RefundTransactionResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.RefundTransactionResponse> ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap.RefundTransactionAsync(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.RefundTransactionRequest request) {
            return base.Channel.RefundTransactionAsync(request);
        }
        
        public System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.RefundTransactionResponse> RefundTransactionAsync(long storeId, string storeKey, int entityId, int locationId, string originalReferenceNumber) {
            ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.RefundTransactionRequest inValue = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.RefundTransactionRequest();
            inValue.Body = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.RefundTransactionRequestBody();
            inValue.Body.storeId = storeId;
            inValue.Body.storeKey = storeKey;
            inValue.Body.entityId = entityId;
            inValue.Body.locationId = locationId;
            inValue.Body.originalReferenceNumber = originalReferenceNumber;
            return ((ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap)(this)).RefundTransactionAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetTransactionByTransactionNumberResponse ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap.GetTransactionByTransactionNumber(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetTransactionByTransactionNumberRequest request) {
            return base.Channel.GetTransactionByTransactionNumber(request);
        }
        
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSTransaction GetTransactionByTransactionNumber(long storeId, string storeKey, int entityId, string transactionNumber, bool includeImages) {
            ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetTransactionByTransactionNumberRequest inValue = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetTransactionByTransactionNumberRequest();
            inValue.Body = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetTransactionByTransactionNumberRequestBody();
            inValue.Body.storeId = storeId;
            inValue.Body.storeKey = storeKey;
            inValue.Body.entityId = entityId;
            inValue.Body.transactionNumber = transactionNumber;
            inValue.Body.includeImages = includeImages;
            ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetTransactionByTransactionNumberResponse retVal = ((ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap)(this)).GetTransactionByTransactionNumber(inValue);
            return retVal.Body.GetTransactionByTransactionNumberResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetTransactionByTransactionNumberResponse> ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap.GetTransactionByTransactionNumberAsync(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetTransactionByTransactionNumberRequest request) {
            return base.Channel.GetTransactionByTransactionNumberAsync(request);
        }
        
        public System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetTransactionByTransactionNumberResponse> GetTransactionByTransactionNumberAsync(long storeId, string storeKey, int entityId, string transactionNumber, bool includeImages) {
            ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetTransactionByTransactionNumberRequest inValue = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetTransactionByTransactionNumberRequest();
            inValue.Body = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetTransactionByTransactionNumberRequestBody();
            inValue.Body.storeId = storeId;
            inValue.Body.storeKey = storeKey;
            inValue.Body.entityId = entityId;
            inValue.Body.transactionNumber = transactionNumber;
            inValue.Body.includeImages = includeImages;
            return ((ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap)(this)).GetTransactionByTransactionNumberAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetTransactionByTransactionNumber2Response ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap.GetTransactionByTransactionNumber2(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetTransactionByTransactionNumber2Request request) {
            return base.Channel.GetTransactionByTransactionNumber2(request);
        }
        
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSTransaction2 GetTransactionByTransactionNumber2(long storeId, string storeKey, int entityId, string transactionNumber, bool includeImages) {
            ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetTransactionByTransactionNumber2Request inValue = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetTransactionByTransactionNumber2Request();
            inValue.Body = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetTransactionByTransactionNumber2RequestBody();
            inValue.Body.storeId = storeId;
            inValue.Body.storeKey = storeKey;
            inValue.Body.entityId = entityId;
            inValue.Body.transactionNumber = transactionNumber;
            inValue.Body.includeImages = includeImages;
            ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetTransactionByTransactionNumber2Response retVal = ((ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap)(this)).GetTransactionByTransactionNumber2(inValue);
            return retVal.Body.GetTransactionByTransactionNumber2Result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetTransactionByTransactionNumber2Response> ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap.GetTransactionByTransactionNumber2Async(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetTransactionByTransactionNumber2Request request) {
            return base.Channel.GetTransactionByTransactionNumber2Async(request);
        }
        
        public System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetTransactionByTransactionNumber2Response> GetTransactionByTransactionNumber2Async(long storeId, string storeKey, int entityId, string transactionNumber, bool includeImages) {
            ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetTransactionByTransactionNumber2Request inValue = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetTransactionByTransactionNumber2Request();
            inValue.Body = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetTransactionByTransactionNumber2RequestBody();
            inValue.Body.storeId = storeId;
            inValue.Body.storeKey = storeKey;
            inValue.Body.entityId = entityId;
            inValue.Body.transactionNumber = transactionNumber;
            inValue.Body.includeImages = includeImages;
            return ((ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap)(this)).GetTransactionByTransactionNumber2Async(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.CreateProcessingBatchResponse ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap.CreateProcessingBatch(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.CreateProcessingBatchRequest request) {
            return base.Channel.CreateProcessingBatch(request);
        }
        
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSUpdateResult CreateProcessingBatch(long storeId, string storeKey, int entityId, string locationId, string terminalNumberIfKnown, string batchNumberToCreate, System.DateTime autoCloseDateTime, bool isAutoCloseDateTimeRequired) {
            ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.CreateProcessingBatchRequest inValue = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.CreateProcessingBatchRequest();
            inValue.Body = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.CreateProcessingBatchRequestBody();
            inValue.Body.storeId = storeId;
            inValue.Body.storeKey = storeKey;
            inValue.Body.entityId = entityId;
            inValue.Body.locationId = locationId;
            inValue.Body.terminalNumberIfKnown = terminalNumberIfKnown;
            inValue.Body.batchNumberToCreate = batchNumberToCreate;
            inValue.Body.autoCloseDateTime = autoCloseDateTime;
            inValue.Body.isAutoCloseDateTimeRequired = isAutoCloseDateTimeRequired;
            ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.CreateProcessingBatchResponse retVal = ((ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap)(this)).CreateProcessingBatch(inValue);
            return retVal.Body.CreateProcessingBatchResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.CreateProcessingBatchResponse> ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap.CreateProcessingBatchAsync(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.CreateProcessingBatchRequest request) {
            return base.Channel.CreateProcessingBatchAsync(request);
        }
        
        public System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.CreateProcessingBatchResponse> CreateProcessingBatchAsync(long storeId, string storeKey, int entityId, string locationId, string terminalNumberIfKnown, string batchNumberToCreate, System.DateTime autoCloseDateTime, bool isAutoCloseDateTimeRequired) {
            ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.CreateProcessingBatchRequest inValue = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.CreateProcessingBatchRequest();
            inValue.Body = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.CreateProcessingBatchRequestBody();
            inValue.Body.storeId = storeId;
            inValue.Body.storeKey = storeKey;
            inValue.Body.entityId = entityId;
            inValue.Body.locationId = locationId;
            inValue.Body.terminalNumberIfKnown = terminalNumberIfKnown;
            inValue.Body.batchNumberToCreate = batchNumberToCreate;
            inValue.Body.autoCloseDateTime = autoCloseDateTime;
            inValue.Body.isAutoCloseDateTimeRequired = isAutoCloseDateTimeRequired;
            return ((ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap)(this)).CreateProcessingBatchAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.CloseProcessingBatchResponse ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap.CloseProcessingBatch(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.CloseProcessingBatchRequest request) {
            return base.Channel.CloseProcessingBatch(request);
        }
        
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSUpdateResult CloseProcessingBatch(long storeId, string storeKey, int entityId, string batchNumber) {
            ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.CloseProcessingBatchRequest inValue = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.CloseProcessingBatchRequest();
            inValue.Body = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.CloseProcessingBatchRequestBody();
            inValue.Body.storeId = storeId;
            inValue.Body.storeKey = storeKey;
            inValue.Body.entityId = entityId;
            inValue.Body.batchNumber = batchNumber;
            ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.CloseProcessingBatchResponse retVal = ((ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap)(this)).CloseProcessingBatch(inValue);
            return retVal.Body.CloseProcessingBatchResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.CloseProcessingBatchResponse> ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap.CloseProcessingBatchAsync(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.CloseProcessingBatchRequest request) {
            return base.Channel.CloseProcessingBatchAsync(request);
        }
        
        public System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.CloseProcessingBatchResponse> CloseProcessingBatchAsync(long storeId, string storeKey, int entityId, string batchNumber) {
            ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.CloseProcessingBatchRequest inValue = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.CloseProcessingBatchRequest();
            inValue.Body = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.CloseProcessingBatchRequestBody();
            inValue.Body.storeId = storeId;
            inValue.Body.storeKey = storeKey;
            inValue.Body.entityId = entityId;
            inValue.Body.batchNumber = batchNumber;
            return ((ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap)(this)).CloseProcessingBatchAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetBatchResponse ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap.GetBatch(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetBatchRequest request) {
            return base.Channel.GetBatch(request);
        }
        
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSBatch GetBatch(long storeId, string storeKey, int entityId, string batchNumber) {
            ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetBatchRequest inValue = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetBatchRequest();
            inValue.Body = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetBatchRequestBody();
            inValue.Body.storeId = storeId;
            inValue.Body.storeKey = storeKey;
            inValue.Body.entityId = entityId;
            inValue.Body.batchNumber = batchNumber;
            ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetBatchResponse retVal = ((ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap)(this)).GetBatch(inValue);
            return retVal.Body.GetBatchResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetBatchResponse> ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap.GetBatchAsync(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetBatchRequest request) {
            return base.Channel.GetBatchAsync(request);
        }
        
        public System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetBatchResponse> GetBatchAsync(long storeId, string storeKey, int entityId, string batchNumber) {
            ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetBatchRequest inValue = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetBatchRequest();
            inValue.Body = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetBatchRequestBody();
            inValue.Body.storeId = storeId;
            inValue.Body.storeKey = storeKey;
            inValue.Body.entityId = entityId;
            inValue.Body.batchNumber = batchNumber;
            return ((ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap)(this)).GetBatchAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetAllOpenBatchesResponse ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap.GetAllOpenBatches(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetAllOpenBatchesRequest request) {
            return base.Channel.GetAllOpenBatches(request);
        }
        
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSBatch[] GetAllOpenBatches(long storeId, string storeKey, int entityId) {
            ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetAllOpenBatchesRequest inValue = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetAllOpenBatchesRequest();
            inValue.Body = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetAllOpenBatchesRequestBody();
            inValue.Body.storeId = storeId;
            inValue.Body.storeKey = storeKey;
            inValue.Body.entityId = entityId;
            ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetAllOpenBatchesResponse retVal = ((ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap)(this)).GetAllOpenBatches(inValue);
            return retVal.Body.GetAllOpenBatchesResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetAllOpenBatchesResponse> ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap.GetAllOpenBatchesAsync(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetAllOpenBatchesRequest request) {
            return base.Channel.GetAllOpenBatchesAsync(request);
        }
        
        public System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetAllOpenBatchesResponse> GetAllOpenBatchesAsync(long storeId, string storeKey, int entityId) {
            ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetAllOpenBatchesRequest inValue = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetAllOpenBatchesRequest();
            inValue.Body = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.GetAllOpenBatchesRequestBody();
            inValue.Body.storeId = storeId;
            inValue.Body.storeKey = storeKey;
            inValue.Body.entityId = entityId;
            return ((ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap)(this)).GetAllOpenBatchesAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.CloseAllOpenBatchesResponse ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap.CloseAllOpenBatches(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.CloseAllOpenBatchesRequest request) {
            return base.Channel.CloseAllOpenBatches(request);
        }
        
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSUpdateResult CloseAllOpenBatches(long storeId, string storeKey, int entityId) {
            ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.CloseAllOpenBatchesRequest inValue = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.CloseAllOpenBatchesRequest();
            inValue.Body = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.CloseAllOpenBatchesRequestBody();
            inValue.Body.storeId = storeId;
            inValue.Body.storeKey = storeKey;
            inValue.Body.entityId = entityId;
            ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.CloseAllOpenBatchesResponse retVal = ((ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap)(this)).CloseAllOpenBatches(inValue);
            return retVal.Body.CloseAllOpenBatchesResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.CloseAllOpenBatchesResponse> ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap.CloseAllOpenBatchesAsync(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.CloseAllOpenBatchesRequest request) {
            return base.Channel.CloseAllOpenBatchesAsync(request);
        }
        
        public System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.CloseAllOpenBatchesResponse> CloseAllOpenBatchesAsync(long storeId, string storeKey, int entityId) {
            ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.CloseAllOpenBatchesRequest inValue = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.CloseAllOpenBatchesRequest();
            inValue.Body = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.CloseAllOpenBatchesRequestBody();
            inValue.Body.storeId = storeId;
            inValue.Body.storeKey = storeKey;
            inValue.Body.entityId = entityId;
            return ((ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap)(this)).CloseAllOpenBatchesAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.UpdateAutoCloseDateTimeResponse ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap.UpdateAutoCloseDateTime(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.UpdateAutoCloseDateTimeRequest request) {
            return base.Channel.UpdateAutoCloseDateTime(request);
        }
        
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSUpdateResult UpdateAutoCloseDateTime(long storeId, string storeKey, int entityId, string batchNumber, System.DateTime autoCloseDateTime) {
            ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.UpdateAutoCloseDateTimeRequest inValue = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.UpdateAutoCloseDateTimeRequest();
            inValue.Body = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.UpdateAutoCloseDateTimeRequestBody();
            inValue.Body.storeId = storeId;
            inValue.Body.storeKey = storeKey;
            inValue.Body.entityId = entityId;
            inValue.Body.batchNumber = batchNumber;
            inValue.Body.autoCloseDateTime = autoCloseDateTime;
            ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.UpdateAutoCloseDateTimeResponse retVal = ((ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap)(this)).UpdateAutoCloseDateTime(inValue);
            return retVal.Body.UpdateAutoCloseDateTimeResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.UpdateAutoCloseDateTimeResponse> ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap.UpdateAutoCloseDateTimeAsync(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.UpdateAutoCloseDateTimeRequest request) {
            return base.Channel.UpdateAutoCloseDateTimeAsync(request);
        }
        
        public System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.UpdateAutoCloseDateTimeResponse> UpdateAutoCloseDateTimeAsync(long storeId, string storeKey, int entityId, string batchNumber, System.DateTime autoCloseDateTime) {
            ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.UpdateAutoCloseDateTimeRequest inValue = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.UpdateAutoCloseDateTimeRequest();
            inValue.Body = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.UpdateAutoCloseDateTimeRequestBody();
            inValue.Body.storeId = storeId;
            inValue.Body.storeKey = storeKey;
            inValue.Body.entityId = entityId;
            inValue.Body.batchNumber = batchNumber;
            inValue.Body.autoCloseDateTime = autoCloseDateTime;
            return ((ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap)(this)).UpdateAutoCloseDateTimeAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.TestCredentialsResponse ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap.TestCredentials(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.TestCredentialsRequest request) {
            return base.Channel.TestCredentials(request);
        }
        
        public ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.WSUpdateResult TestCredentials(long storeId, string storeKey, int entityId, string locationId, string terminalNumber) {
            ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.TestCredentialsRequest inValue = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.TestCredentialsRequest();
            inValue.Body = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.TestCredentialsRequestBody();
            inValue.Body.storeId = storeId;
            inValue.Body.storeKey = storeKey;
            inValue.Body.entityId = entityId;
            inValue.Body.locationId = locationId;
            inValue.Body.terminalNumber = terminalNumber;
            ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.TestCredentialsResponse retVal = ((ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap)(this)).TestCredentials(inValue);
            return retVal.Body.TestCredentialsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.TestCredentialsResponse> ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap.TestCredentialsAsync(ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.TestCredentialsRequest request) {
            return base.Channel.TestCredentialsAsync(request);
        }
        
        public System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.TestCredentialsResponse> TestCredentialsAsync(long storeId, string storeKey, int entityId, string locationId, string terminalNumber) {
            ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.TestCredentialsRequest inValue = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.TestCredentialsRequest();
            inValue.Body = new ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.TestCredentialsRequestBody();
            inValue.Body.storeId = storeId;
            inValue.Body.storeKey = storeKey;
            inValue.Body.entityId = entityId;
            inValue.Body.locationId = locationId;
            inValue.Body.terminalNumber = terminalNumber;
            return ((ACHProfitStar.com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap)(this)).TestCredentialsAsync(inValue);
        }
        
        public bool TestConnection() {
            return base.Channel.TestConnection();
        }
        
        public System.Threading.Tasks.Task<bool> TestConnectionAsync() {
            return base.Channel.TestConnectionAsync();
        }
    }
}
#pragma warning restore 1591
