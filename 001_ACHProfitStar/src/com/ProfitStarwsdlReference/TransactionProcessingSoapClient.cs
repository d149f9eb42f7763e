namespace ACHProfitStar.com.ProfitStarwsdlReference {
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class TransactionProcessingSoapClient : System.ServiceModel.ClientBase<ACHProfitStar.com.ProfitStarwsdlReference.TransactionProcessingSoap>, ACHProfitStar.com.ProfitStarwsdlReference.TransactionProcessingSoap {
        
        public TransactionProcessingSoapClient() {
        }
        
        public TransactionProcessingSoapClient(string endpointConfigurationName) : 
            base(endpointConfigurationName) {
        }
        
        public TransactionProcessingSoapClient(string endpointConfigurationName, string remoteAddress) : 
            base(endpointConfigurationName, remoteAddress) {
        }
        
        public TransactionProcessingSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
            base(endpointConfigurationName, remoteAddress) {
        }
        
        public TransactionProcessingSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
            base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ACHProfitStar.com.ProfitStarwsdlReference.CreateProcessingBatchResponse ACHProfitStar.com.ProfitStarwsdlReference.TransactionProcessingSoap.CreateProcessingBatch(ACHProfitStar.com.ProfitStarwsdlReference.CreateProcessingBatchRequest request) {
            return base.Channel.CreateProcessingBatch(request);
        }
        
        public WSUpdateResult CreateProcessingBatch(long storeId, string storeKey, int entityId, string locationId, string terminalNumberIfKnown, string batchNumberToCreate, System.DateTime autoCloseDateTime, bool isAutoCloseDateTimeRequired) {
            ACHProfitStar.com.ProfitStarwsdlReference.CreateProcessingBatchRequest inValue = new ACHProfitStar.com.ProfitStarwsdlReference.CreateProcessingBatchRequest();
            inValue.Body = new ACHProfitStar.com.ProfitStarwsdlReference.CreateProcessingBatchRequestBody();
            inValue.Body.storeId = storeId;
            inValue.Body.storeKey = storeKey;
            inValue.Body.entityId = entityId;
            inValue.Body.locationId = locationId;
            inValue.Body.terminalNumberIfKnown = terminalNumberIfKnown;
            inValue.Body.batchNumberToCreate = batchNumberToCreate;
            inValue.Body.autoCloseDateTime = autoCloseDateTime;
            inValue.Body.isAutoCloseDateTimeRequired = isAutoCloseDateTimeRequired;
            ACHProfitStar.com.ProfitStarwsdlReference.CreateProcessingBatchResponse retVal = ((ACHProfitStar.com.ProfitStarwsdlReference.TransactionProcessingSoap)(this)).CreateProcessingBatch(inValue);
            return retVal.Body.CreateProcessingBatchResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarwsdlReference.CreateProcessingBatchResponse> ACHProfitStar.com.ProfitStarwsdlReference.TransactionProcessingSoap.CreateProcessingBatchAsync(ACHProfitStar.com.ProfitStarwsdlReference.CreateProcessingBatchRequest request) {
            return base.Channel.CreateProcessingBatchAsync(request);
        }
        
        public System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarwsdlReference.CreateProcessingBatchResponse> CreateProcessingBatchAsync(long storeId, string storeKey, int entityId, string locationId, string terminalNumberIfKnown, string batchNumberToCreate, System.DateTime autoCloseDateTime, bool isAutoCloseDateTimeRequired) {
            ACHProfitStar.com.ProfitStarwsdlReference.CreateProcessingBatchRequest inValue = new ACHProfitStar.com.ProfitStarwsdlReference.CreateProcessingBatchRequest();
            inValue.Body = new ACHProfitStar.com.ProfitStarwsdlReference.CreateProcessingBatchRequestBody();
            inValue.Body.storeId = storeId;
            inValue.Body.storeKey = storeKey;
            inValue.Body.entityId = entityId;
            inValue.Body.locationId = locationId;
            inValue.Body.terminalNumberIfKnown = terminalNumberIfKnown;
            inValue.Body.batchNumberToCreate = batchNumberToCreate;
            inValue.Body.autoCloseDateTime = autoCloseDateTime;
            inValue.Body.isAutoCloseDateTimeRequired = isAutoCloseDateTimeRequired;
            return ((ACHProfitStar.com.ProfitStarwsdlReference.TransactionProcessingSoap)(this)).CreateProcessingBatchAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ACHProfitStar.com.ProfitStarwsdlReference.CreateProcessingBatchWithDepositSlipAuxOnUsResponse ACHProfitStar.com.ProfitStarwsdlReference.TransactionProcessingSoap.CreateProcessingBatchWithDepositSlipAuxOnUs(ACHProfitStar.com.ProfitStarwsdlReference.CreateProcessingBatchWithDepositSlipAuxOnUsRequest request) {
            return base.Channel.CreateProcessingBatchWithDepositSlipAuxOnUs(request);
        }
        
        public WSUpdateResult CreateProcessingBatchWithDepositSlipAuxOnUs(long storeId, string storeKey, int entityId, int locationId, string terminalNumberIfKnown, string batchNumberToCreate, System.DateTime autoCloseDateTime, bool isAutoCloseDateTimeRequired, long depositSlipId) {
            ACHProfitStar.com.ProfitStarwsdlReference.CreateProcessingBatchWithDepositSlipAuxOnUsRequest inValue = new ACHProfitStar.com.ProfitStarwsdlReference.CreateProcessingBatchWithDepositSlipAuxOnUsRequest();
            inValue.Body = new ACHProfitStar.com.ProfitStarwsdlReference.CreateProcessingBatchWithDepositSlipAuxOnUsRequestBody();
            inValue.Body.storeId = storeId;
            inValue.Body.storeKey = storeKey;
            inValue.Body.entityId = entityId;
            inValue.Body.locationId = locationId;
            inValue.Body.terminalNumberIfKnown = terminalNumberIfKnown;
            inValue.Body.batchNumberToCreate = batchNumberToCreate;
            inValue.Body.autoCloseDateTime = autoCloseDateTime;
            inValue.Body.isAutoCloseDateTimeRequired = isAutoCloseDateTimeRequired;
            inValue.Body.depositSlipId = depositSlipId;
            ACHProfitStar.com.ProfitStarwsdlReference.CreateProcessingBatchWithDepositSlipAuxOnUsResponse retVal = ((ACHProfitStar.com.ProfitStarwsdlReference.TransactionProcessingSoap)(this)).CreateProcessingBatchWithDepositSlipAuxOnUs(inValue);
            return retVal.Body.CreateProcessingBatchWithDepositSlipAuxOnUsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarwsdlReference.CreateProcessingBatchWithDepositSlipAuxOnUsResponse> ACHProfitStar.com.ProfitStarwsdlReference.TransactionProcessingSoap.CreateProcessingBatchWithDepositSlipAuxOnUsAsync(ACHProfitStar.com.ProfitStarwsdlReference.CreateProcessingBatchWithDepositSlipAuxOnUsRequest request) {
            return base.Channel.CreateProcessingBatchWithDepositSlipAuxOnUsAsync(request);
        }
        
        public System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarwsdlReference.CreateProcessingBatchWithDepositSlipAuxOnUsResponse> CreateProcessingBatchWithDepositSlipAuxOnUsAsync(long storeId, string storeKey, int entityId, int locationId, string terminalNumberIfKnown, string batchNumberToCreate, System.DateTime autoCloseDateTime, bool isAutoCloseDateTimeRequired, long depositSlipId) {
            ACHProfitStar.com.ProfitStarwsdlReference.CreateProcessingBatchWithDepositSlipAuxOnUsRequest inValue = new ACHProfitStar.com.ProfitStarwsdlReference.CreateProcessingBatchWithDepositSlipAuxOnUsRequest();
            inValue.Body = new ACHProfitStar.com.ProfitStarwsdlReference.CreateProcessingBatchWithDepositSlipAuxOnUsRequestBody();
            inValue.Body.storeId = storeId;
            inValue.Body.storeKey = storeKey;
            inValue.Body.entityId = entityId;
            inValue.Body.locationId = locationId;
            inValue.Body.terminalNumberIfKnown = terminalNumberIfKnown;
            inValue.Body.batchNumberToCreate = batchNumberToCreate;
            inValue.Body.autoCloseDateTime = autoCloseDateTime;
            inValue.Body.isAutoCloseDateTimeRequired = isAutoCloseDateTimeRequired;
            inValue.Body.depositSlipId = depositSlipId;
            return ((ACHProfitStar.com.ProfitStarwsdlReference.TransactionProcessingSoap)(this)).CreateProcessingBatchWithDepositSlipAuxOnUsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ACHProfitStar.com.ProfitStarwsdlReference.CloseProcessingBatchResponse ACHProfitStar.com.ProfitStarwsdlReference.TransactionProcessingSoap.CloseProcessingBatch(ACHProfitStar.com.ProfitStarwsdlReference.CloseProcessingBatchRequest request) {
            return base.Channel.CloseProcessingBatch(request);
        }
        
        public WSUpdateResult CloseProcessingBatch(long storeId, string storeKey, int entityId, string batchNumber) {
            ACHProfitStar.com.ProfitStarwsdlReference.CloseProcessingBatchRequest inValue = new ACHProfitStar.com.ProfitStarwsdlReference.CloseProcessingBatchRequest();
            inValue.Body = new ACHProfitStar.com.ProfitStarwsdlReference.CloseProcessingBatchRequestBody();
            inValue.Body.storeId = storeId;
            inValue.Body.storeKey = storeKey;
            inValue.Body.entityId = entityId;
            inValue.Body.batchNumber = batchNumber;
            ACHProfitStar.com.ProfitStarwsdlReference.CloseProcessingBatchResponse retVal = ((ACHProfitStar.com.ProfitStarwsdlReference.TransactionProcessingSoap)(this)).CloseProcessingBatch(inValue);
            return retVal.Body.CloseProcessingBatchResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarwsdlReference.CloseProcessingBatchResponse> ACHProfitStar.com.ProfitStarwsdlReference.TransactionProcessingSoap.CloseProcessingBatchAsync(ACHProfitStar.com.ProfitStarwsdlReference.CloseProcessingBatchRequest request) {
            return base.Channel.CloseProcessingBatchAsync(request);
        }
        
        public System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarwsdlReference.CloseProcessingBatchResponse> CloseProcessingBatchAsync(long storeId, string storeKey, int entityId, string batchNumber) {
            ACHProfitStar.com.ProfitStarwsdlReference.CloseProcessingBatchRequest inValue = new ACHProfitStar.com.ProfitStarwsdlReference.CloseProcessingBatchRequest();
            inValue.Body = new ACHProfitStar.com.ProfitStarwsdlReference.CloseProcessingBatchRequestBody();
            inValue.Body.storeId = storeId;
            inValue.Body.storeKey = storeKey;
            inValue.Body.entityId = entityId;
            inValue.Body.batchNumber = batchNumber;
            return ((ACHProfitStar.com.ProfitStarwsdlReference.TransactionProcessingSoap)(this)).CloseProcessingBatchAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ACHProfitStar.com.ProfitStarwsdlReference.GetBatchResponse ACHProfitStar.com.ProfitStarwsdlReference.TransactionProcessingSoap.GetBatch(ACHProfitStar.com.ProfitStarwsdlReference.GetBatchRequest request) {
            return base.Channel.GetBatch(request);
        }
        
        public WSBatch GetBatch(long storeId, string storeKey, int entityId, string batchNumber) {
            ACHProfitStar.com.ProfitStarwsdlReference.GetBatchRequest inValue = new ACHProfitStar.com.ProfitStarwsdlReference.GetBatchRequest();
            inValue.Body = new ACHProfitStar.com.ProfitStarwsdlReference.GetBatchRequestBody();
            inValue.Body.storeId = storeId;
            inValue.Body.storeKey = storeKey;
            inValue.Body.entityId = entityId;
            inValue.Body.batchNumber = batchNumber;
            ACHProfitStar.com.ProfitStarwsdlReference.GetBatchResponse retVal = ((ACHProfitStar.com.ProfitStarwsdlReference.TransactionProcessingSoap)(this)).GetBatch(inValue);
            return retVal.Body.GetBatchResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarwsdlReference.GetBatchResponse> ACHProfitStar.com.ProfitStarwsdlReference.TransactionProcessingSoap.GetBatchAsync(ACHProfitStar.com.ProfitStarwsdlReference.GetBatchRequest request) {
            return base.Channel.GetBatchAsync(request);
        }
        
        public System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarwsdlReference.GetBatchResponse> GetBatchAsync(long storeId, string storeKey, int entityId, string batchNumber) {
            ACHProfitStar.com.ProfitStarwsdlReference.GetBatchRequest inValue = new ACHProfitStar.com.ProfitStarwsdlReference.GetBatchRequest();
            inValue.Body = new ACHProfitStar.com.ProfitStarwsdlReference.GetBatchRequestBody();
            inValue.Body.storeId = storeId;
            inValue.Body.storeKey = storeKey;
            inValue.Body.entityId = entityId;
            inValue.Body.batchNumber = batchNumber;
            return ((ACHProfitStar.com.ProfitStarwsdlReference.TransactionProcessingSoap)(this)).GetBatchAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ACHProfitStar.com.ProfitStarwsdlReference.GetAllOpenBatchesResponse ACHProfitStar.com.ProfitStarwsdlReference.TransactionProcessingSoap.GetAllOpenBatches(ACHProfitStar.com.ProfitStarwsdlReference.GetAllOpenBatchesRequest request) {
            return base.Channel.GetAllOpenBatches(request);
        }
        
        public WSBatch[] GetAllOpenBatches(long storeId, string storeKey, int entityId) {
            ACHProfitStar.com.ProfitStarwsdlReference.GetAllOpenBatchesRequest inValue = new ACHProfitStar.com.ProfitStarwsdlReference.GetAllOpenBatchesRequest();
            inValue.Body = new ACHProfitStar.com.ProfitStarwsdlReference.GetAllOpenBatchesRequestBody();
            inValue.Body.storeId = storeId;
            inValue.Body.storeKey = storeKey;
            inValue.Body.entityId = entityId;
            ACHProfitStar.com.ProfitStarwsdlReference.GetAllOpenBatchesResponse retVal = ((ACHProfitStar.com.ProfitStarwsdlReference.TransactionProcessingSoap)(this)).GetAllOpenBatches(inValue);
            return retVal.Body.GetAllOpenBatchesResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarwsdlReference.GetAllOpenBatchesResponse> ACHProfitStar.com.ProfitStarwsdlReference.TransactionProcessingSoap.GetAllOpenBatchesAsync(ACHProfitStar.com.ProfitStarwsdlReference.GetAllOpenBatchesRequest request) {
            return base.Channel.GetAllOpenBatchesAsync(request);
        }
        
        public System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarwsdlReference.GetAllOpenBatchesResponse> GetAllOpenBatchesAsync(long storeId, string storeKey, int entityId) {
            ACHProfitStar.com.ProfitStarwsdlReference.GetAllOpenBatchesRequest inValue = new ACHProfitStar.com.ProfitStarwsdlReference.GetAllOpenBatchesRequest();
            inValue.Body = new ACHProfitStar.com.ProfitStarwsdlReference.GetAllOpenBatchesRequestBody();
            inValue.Body.storeId = storeId;
            inValue.Body.storeKey = storeKey;
            inValue.Body.entityId = entityId;
            return ((ACHProfitStar.com.ProfitStarwsdlReference.TransactionProcessingSoap)(this)).GetAllOpenBatchesAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ACHProfitStar.com.ProfitStarwsdlReference.CloseAllOpenBatchesResponse ACHProfitStar.com.ProfitStarwsdlReference.TransactionProcessingSoap.CloseAllOpenBatches(ACHProfitStar.com.ProfitStarwsdlReference.CloseAllOpenBatchesRequest request) {
            return base.Channel.CloseAllOpenBatches(request);
        }
        
        public WSUpdateResult CloseAllOpenBatches(long storeId, string storeKey, int entityId) {
            ACHProfitStar.com.ProfitStarwsdlReference.CloseAllOpenBatchesRequest inValue = new ACHProfitStar.com.ProfitStarwsdlReference.CloseAllOpenBatchesRequest();
            inValue.Body = new ACHProfitStar.com.ProfitStarwsdlReference.CloseAllOpenBatchesRequestBody();
            inValue.Body.storeId = storeId;
            inValue.Body.storeKey = storeKey;
            inValue.Body.entityId = entityId;
            ACHProfitStar.com.ProfitStarwsdlReference.CloseAllOpenBatchesResponse retVal = ((ACHProfitStar.com.ProfitStarwsdlReference.TransactionProcessingSoap)(this)).CloseAllOpenBatches(inValue);
            return retVal.Body.CloseAllOpenBatchesResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarwsdlReference.CloseAllOpenBatchesResponse> ACHProfitStar.com.ProfitStarwsdlReference.TransactionProcessingSoap.CloseAllOpenBatchesAsync(ACHProfitStar.com.ProfitStarwsdlReference.CloseAllOpenBatchesRequest request) {
            return base.Channel.CloseAllOpenBatchesAsync(request);
        }
        
        public System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarwsdlReference.CloseAllOpenBatchesResponse> CloseAllOpenBatchesAsync(long storeId, string storeKey, int entityId) {
            ACHProfitStar.com.ProfitStarwsdlReference.CloseAllOpenBatchesRequest inValue = new ACHProfitStar.com.ProfitStarwsdlReference.CloseAllOpenBatchesRequest();
            inValue.Body = new ACHProfitStar.com.ProfitStarwsdlReference.CloseAllOpenBatchesRequestBody();
            inValue.Body.storeId = storeId;
            inValue.Body.storeKey = storeKey;
            inValue.Body.entityId = entityId;
            return ((ACHProfitStar.com.ProfitStarwsdlReference.TransactionProcessingSoap)(this)).CloseAllOpenBatchesAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ACHProfitStar.com.ProfitStarwsdlReference.UpdateAutoCloseDateTimeResponse ACHProfitStar.com.ProfitStarwsdlReference.TransactionProcessingSoap.UpdateAutoCloseDateTime(ACHProfitStar.com.ProfitStarwsdlReference.UpdateAutoCloseDateTimeRequest request) {
            return base.Channel.UpdateAutoCloseDateTime(request);
        }
        
        public WSUpdateResult UpdateAutoCloseDateTime(long storeId, string storeKey, int entityId, string batchNumber, System.DateTime autoCloseDateTime) {
            ACHProfitStar.com.ProfitStarwsdlReference.UpdateAutoCloseDateTimeRequest inValue = new ACHProfitStar.com.ProfitStarwsdlReference.UpdateAutoCloseDateTimeRequest();
            inValue.Body = new ACHProfitStar.com.ProfitStarwsdlReference.UpdateAutoCloseDateTimeRequestBody();
            inValue.Body.storeId = storeId;
            inValue.Body.storeKey = storeKey;
            inValue.Body.entityId = entityId;
            inValue.Body.batchNumber = batchNumber;
            inValue.Body.autoCloseDateTime = autoCloseDateTime;
            ACHProfitStar.com.ProfitStarwsdlReference.UpdateAutoCloseDateTimeResponse retVal = ((ACHProfitStar.com.ProfitStarwsdlReference.TransactionProcessingSoap)(this)).UpdateAutoCloseDateTime(inValue);
            return retVal.Body.UpdateAutoCloseDateTimeResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarwsdlReference.UpdateAutoCloseDateTimeResponse> ACHProfitStar.com.ProfitStarwsdlReference.TransactionProcessingSoap.UpdateAutoCloseDateTimeAsync(ACHProfitStar.com.ProfitStarwsdlReference.UpdateAutoCloseDateTimeRequest request) {
            return base.Channel.UpdateAutoCloseDateTimeAsync(request);
        }
        
        public System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarwsdlReference.UpdateAutoCloseDateTimeResponse> UpdateAutoCloseDateTimeAsync(long storeId, string storeKey, int entityId, string batchNumber, System.DateTime autoCloseDateTime) {
            ACHProfitStar.com.ProfitStarwsdlReference.UpdateAutoCloseDateTimeRequest inValue = new ACHProfitStar.com.ProfitStarwsdlReference.UpdateAutoCloseDateTimeRequest();
            inValue.Body = new ACHProfitStar.com.ProfitStarwsdlReference.UpdateAutoCloseDateTimeRequestBody();
            inValue.Body.storeId = storeId;
            inValue.Body.storeKey = storeKey;
            inValue.Body.entityId = entityId;
            inValue.Body.batchNumber = batchNumber;
            inValue.Body.autoCloseDateTime = autoCloseDateTime;
            return ((ACHProfitStar.com.ProfitStarwsdlReference.TransactionProcessingSoap)(this)).UpdateAutoCloseDateTimeAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ACHProfitStar.com.ProfitStarwsdlReference.AuthorizeTransactionWithCustomerResponse ACHProfitStar.com.ProfitStarwsdlReference.TransactionProcessingSoap.AuthorizeTransactionWithCustomer(ACHProfitStar.com.ProfitStarwsdlReference.AuthorizeTransactionWithCustomerRequest request) {
            return base.Channel.AuthorizeTransactionWithCustomer(request);
        }
        
        public WSResponseMessage AuthorizeTransactionWithCustomer(long storeId, string storeKey, WSCustomer customer, bool createCustomerIfDoesNotExists, bool updateCustomerIfExists, WSTransaction transaction, WSOwnerApplication ownerApplication) {
            ACHProfitStar.com.ProfitStarwsdlReference.AuthorizeTransactionWithCustomerRequest inValue = new ACHProfitStar.com.ProfitStarwsdlReference.AuthorizeTransactionWithCustomerRequest();
            inValue.Body = new ACHProfitStar.com.ProfitStarwsdlReference.AuthorizeTransactionWithCustomerRequestBody();
            inValue.Body.storeId = storeId;
            inValue.Body.storeKey = storeKey;
            inValue.Body.customer = customer;
            inValue.Body.createCustomerIfDoesNotExists = createCustomerIfDoesNotExists;
            inValue.Body.updateCustomerIfExists = updateCustomerIfExists;
            inValue.Body.transaction = transaction;
            inValue.Body.ownerApplication = ownerApplication;
            ACHProfitStar.com.ProfitStarwsdlReference.AuthorizeTransactionWithCustomerResponse retVal = ((ACHProfitStar.com.ProfitStarwsdlReference.TransactionProcessingSoap)(this)).AuthorizeTransactionWithCustomer(inValue);
            return retVal.Body.AuthorizeTransactionWithCustomerResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarwsdlReference.AuthorizeTransactionWithCustomerResponse> ACHProfitStar.com.ProfitStarwsdlReference.TransactionProcessingSoap.AuthorizeTransactionWithCustomerAsync(ACHProfitStar.com.ProfitStarwsdlReference.AuthorizeTransactionWithCustomerRequest request) {
            return base.Channel.AuthorizeTransactionWithCustomerAsync(request);
        }
        
        public System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarwsdlReference.AuthorizeTransactionWithCustomerResponse> AuthorizeTransactionWithCustomerAsync(long storeId, string storeKey, WSCustomer customer, bool createCustomerIfDoesNotExists, bool updateCustomerIfExists, WSTransaction transaction, WSOwnerApplication ownerApplication) {
            ACHProfitStar.com.ProfitStarwsdlReference.AuthorizeTransactionWithCustomerRequest inValue = new ACHProfitStar.com.ProfitStarwsdlReference.AuthorizeTransactionWithCustomerRequest();
            inValue.Body = new ACHProfitStar.com.ProfitStarwsdlReference.AuthorizeTransactionWithCustomerRequestBody();
            inValue.Body.storeId = storeId;
            inValue.Body.storeKey = storeKey;
            inValue.Body.customer = customer;
            inValue.Body.createCustomerIfDoesNotExists = createCustomerIfDoesNotExists;
            inValue.Body.updateCustomerIfExists = updateCustomerIfExists;
            inValue.Body.transaction = transaction;
            inValue.Body.ownerApplication = ownerApplication;
            return ((ACHProfitStar.com.ProfitStarwsdlReference.TransactionProcessingSoap)(this)).AuthorizeTransactionWithCustomerAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ACHProfitStar.com.ProfitStarwsdlReference.AuthorizeTransactionResponse ACHProfitStar.com.ProfitStarwsdlReference.TransactionProcessingSoap.AuthorizeTransaction(ACHProfitStar.com.ProfitStarwsdlReference.AuthorizeTransactionRequest request) {
            return base.Channel.AuthorizeTransaction(request);
        }
        
        public WSResponseMessage AuthorizeTransaction(long storeId, string storeKey, WSTransaction transaction, WSOwnerApplication ownerApplication) {
            ACHProfitStar.com.ProfitStarwsdlReference.AuthorizeTransactionRequest inValue = new ACHProfitStar.com.ProfitStarwsdlReference.AuthorizeTransactionRequest();
            inValue.Body = new ACHProfitStar.com.ProfitStarwsdlReference.AuthorizeTransactionRequestBody();
            inValue.Body.storeId = storeId;
            inValue.Body.storeKey = storeKey;
            inValue.Body.transaction = transaction;
            inValue.Body.ownerApplication = ownerApplication;
            ACHProfitStar.com.ProfitStarwsdlReference.AuthorizeTransactionResponse retVal = ((ACHProfitStar.com.ProfitStarwsdlReference.TransactionProcessingSoap)(this)).AuthorizeTransaction(inValue);
            return retVal.Body.AuthorizeTransactionResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarwsdlReference.AuthorizeTransactionResponse> ACHProfitStar.com.ProfitStarwsdlReference.TransactionProcessingSoap.AuthorizeTransactionAsync(ACHProfitStar.com.ProfitStarwsdlReference.AuthorizeTransactionRequest request) {
            return base.Channel.AuthorizeTransactionAsync(request);
        }
        
        public System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarwsdlReference.AuthorizeTransactionResponse> AuthorizeTransactionAsync(long storeId, string storeKey, WSTransaction transaction, WSOwnerApplication ownerApplication) {
            ACHProfitStar.com.ProfitStarwsdlReference.AuthorizeTransactionRequest inValue = new ACHProfitStar.com.ProfitStarwsdlReference.AuthorizeTransactionRequest();
            inValue.Body = new ACHProfitStar.com.ProfitStarwsdlReference.AuthorizeTransactionRequestBody();
            inValue.Body.storeId = storeId;
            inValue.Body.storeKey = storeKey;
            inValue.Body.transaction = transaction;
            inValue.Body.ownerApplication = ownerApplication;
            return ((ACHProfitStar.com.ProfitStarwsdlReference.TransactionProcessingSoap)(this)).AuthorizeTransactionAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ACHProfitStar.com.ProfitStarwsdlReference.VoidTransactionResponse ACHProfitStar.com.ProfitStarwsdlReference.TransactionProcessingSoap.VoidTransaction(ACHProfitStar.com.ProfitStarwsdlReference.VoidTransactionRequest request) {
            return base.Channel.VoidTransaction(request);
        }
        
        public WSResponseMessage VoidTransaction(long storeId, string storeKey, int entityId, int locationId, string originalReferenceNumber) {
            ACHProfitStar.com.ProfitStarwsdlReference.VoidTransactionRequest inValue = new ACHProfitStar.com.ProfitStarwsdlReference.VoidTransactionRequest();
            inValue.Body = new ACHProfitStar.com.ProfitStarwsdlReference.VoidTransactionRequestBody();
            inValue.Body.storeId = storeId;
            inValue.Body.storeKey = storeKey;
            inValue.Body.entityId = entityId;
            inValue.Body.locationId = locationId;
            inValue.Body.originalReferenceNumber = originalReferenceNumber;
            ACHProfitStar.com.ProfitStarwsdlReference.VoidTransactionResponse retVal = ((ACHProfitStar.com.ProfitStarwsdlReference.TransactionProcessingSoap)(this)).VoidTransaction(inValue);
            return retVal.Body.VoidTransactionResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarwsdlReference.VoidTransactionResponse> ACHProfitStar.com.ProfitStarwsdlReference.TransactionProcessingSoap.VoidTransactionAsync(ACHProfitStar.com.ProfitStarwsdlReference.VoidTransactionRequest request) {
            return base.Channel.VoidTransactionAsync(request);
        }
        
        public System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarwsdlReference.VoidTransactionResponse> VoidTransactionAsync(long storeId, string storeKey, int entityId, int locationId, string originalReferenceNumber) {
            ACHProfitStar.com.ProfitStarwsdlReference.VoidTransactionRequest inValue = new ACHProfitStar.com.ProfitStarwsdlReference.VoidTransactionRequest();
            inValue.Body = new ACHProfitStar.com.ProfitStarwsdlReference.VoidTransactionRequestBody();
            inValue.Body.storeId = storeId;
            inValue.Body.storeKey = storeKey;
            inValue.Body.entityId = entityId;
            inValue.Body.locationId = locationId;
            inValue.Body.originalReferenceNumber = originalReferenceNumber;
            return ((ACHProfitStar.com.ProfitStarwsdlReference.TransactionProcessingSoap)(this)).VoidTransactionAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ACHProfitStar.com.ProfitStarwsdlReference.RefundTransactionResponse ACHProfitStar.com.ProfitStarwsdlReference.TransactionProcessingSoap.RefundTransaction(ACHProfitStar.com.ProfitStarwsdlReference.RefundTransactionRequest request) {
            return base.Channel.RefundTransaction(request);
        }
        
        public WSResponseMessage RefundTransaction(long storeId, string storeKey, int entityId, int locationId, string originalReferenceNumber) {
            ACHProfitStar.com.ProfitStarwsdlReference.RefundTransactionRequest inValue = new ACHProfitStar.com.ProfitStarwsdlReference.RefundTransactionRequest();
            inValue.Body = new ACHProfitStar.com.ProfitStarwsdlReference.RefundTransactionRequestBody();
            inValue.Body.storeId = storeId;
            inValue.Body.storeKey = storeKey;
            inValue.Body.entityId = entityId;
            inValue.Body.locationId = locationId;
            inValue.Body.originalReferenceNumber = originalReferenceNumber;
            ACHProfitStar.com.ProfitStarwsdlReference.RefundTransactionResponse retVal = ((ACHProfitStar.com.ProfitStarwsdlReference.TransactionProcessingSoap)(this)).RefundTransaction(inValue);
            return retVal.Body.RefundTransactionResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarwsdlReference.RefundTransactionResponse> ACHProfitStar.com.ProfitStarwsdlReference.TransactionProcessingSoap.RefundTransactionAsync(ACHProfitStar.com.ProfitStarwsdlReference.RefundTransactionRequest request) {
            return base.Channel.RefundTransactionAsync(request);
        }
        
        public System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarwsdlReference.RefundTransactionResponse> RefundTransactionAsync(long storeId, string storeKey, int entityId, int locationId, string originalReferenceNumber) {
            ACHProfitStar.com.ProfitStarwsdlReference.RefundTransactionRequest inValue = new ACHProfitStar.com.ProfitStarwsdlReference.RefundTransactionRequest();
            inValue.Body = new ACHProfitStar.com.ProfitStarwsdlReference.RefundTransactionRequestBody();
            inValue.Body.storeId = storeId;
            inValue.Body.storeKey = storeKey;
            inValue.Body.entityId = entityId;
            inValue.Body.locationId = locationId;
            inValue.Body.originalReferenceNumber = originalReferenceNumber;
            return ((ACHProfitStar.com.ProfitStarwsdlReference.TransactionProcessingSoap)(this)).RefundTransactionAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ACHProfitStar.com.ProfitStarwsdlReference.CaptureTransactionResponse ACHProfitStar.com.ProfitStarwsdlReference.TransactionProcessingSoap.CaptureTransaction(ACHProfitStar.com.ProfitStarwsdlReference.CaptureTransactionRequest request) {
            return base.Channel.CaptureTransaction(request);
        }
        
        public WSResponseMessage CaptureTransaction(long storeId, string storeKey, int entityId, int locationId, string originalReferenceNumber, decimal captureAmount) {
            ACHProfitStar.com.ProfitStarwsdlReference.CaptureTransactionRequest inValue = new ACHProfitStar.com.ProfitStarwsdlReference.CaptureTransactionRequest();
            inValue.Body = new ACHProfitStar.com.ProfitStarwsdlReference.CaptureTransactionRequestBody();
            inValue.Body.storeId = storeId;
            inValue.Body.storeKey = storeKey;
            inValue.Body.entityId = entityId;
            inValue.Body.locationId = locationId;
            inValue.Body.originalReferenceNumber = originalReferenceNumber;
            inValue.Body.captureAmount = captureAmount;
            ACHProfitStar.com.ProfitStarwsdlReference.CaptureTransactionResponse retVal = ((ACHProfitStar.com.ProfitStarwsdlReference.TransactionProcessingSoap)(this)).CaptureTransaction(inValue);
            return retVal.Body.CaptureTransactionResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarwsdlReference.CaptureTransactionResponse> ACHProfitStar.com.ProfitStarwsdlReference.TransactionProcessingSoap.CaptureTransactionAsync(ACHProfitStar.com.ProfitStarwsdlReference.CaptureTransactionRequest request) {
            return base.Channel.CaptureTransactionAsync(request);
        }
        
        public System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarwsdlReference.CaptureTransactionResponse> CaptureTransactionAsync(long storeId, string storeKey, int entityId, int locationId, string originalReferenceNumber, decimal captureAmount) {
            ACHProfitStar.com.ProfitStarwsdlReference.CaptureTransactionRequest inValue = new ACHProfitStar.com.ProfitStarwsdlReference.CaptureTransactionRequest();
            inValue.Body = new ACHProfitStar.com.ProfitStarwsdlReference.CaptureTransactionRequestBody();
            inValue.Body.storeId = storeId;
            inValue.Body.storeKey = storeKey;
            inValue.Body.entityId = entityId;
            inValue.Body.locationId = locationId;
            inValue.Body.originalReferenceNumber = originalReferenceNumber;
            inValue.Body.captureAmount = captureAmount;
            return ((ACHProfitStar.com.ProfitStarwsdlReference.TransactionProcessingSoap)(this)).CaptureTransactionAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ACHProfitStar.com.ProfitStarwsdlReference.AuthorizeRecurringTransactionResponse ACHProfitStar.com.ProfitStarwsdlReference.TransactionProcessingSoap.AuthorizeRecurringTransaction(ACHProfitStar.com.ProfitStarwsdlReference.AuthorizeRecurringTransactionRequest request) {
            return base.Channel.AuthorizeRecurringTransaction(request);
        }
        
        public WSResponseMessage AuthorizeRecurringTransaction(long storeId, string storeKey, WSCustomer customer, bool createCustomerIfDoesNotExists, bool updateCustomerIfExists, WSRecurringTransaction recurringTransaction) {
            ACHProfitStar.com.ProfitStarwsdlReference.AuthorizeRecurringTransactionRequest inValue = new ACHProfitStar.com.ProfitStarwsdlReference.AuthorizeRecurringTransactionRequest();
            inValue.Body = new ACHProfitStar.com.ProfitStarwsdlReference.AuthorizeRecurringTransactionRequestBody();
            inValue.Body.storeId = storeId;
            inValue.Body.storeKey = storeKey;
            inValue.Body.customer = customer;
            inValue.Body.createCustomerIfDoesNotExists = createCustomerIfDoesNotExists;
            inValue.Body.updateCustomerIfExists = updateCustomerIfExists;
            inValue.Body.recurringTransaction = recurringTransaction;
            ACHProfitStar.com.ProfitStarwsdlReference.AuthorizeRecurringTransactionResponse retVal = ((ACHProfitStar.com.ProfitStarwsdlReference.TransactionProcessingSoap)(this)).AuthorizeRecurringTransaction(inValue);
            return retVal.Body.AuthorizeRecurringTransactionResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarwsdlReference.AuthorizeRecurringTransactionResponse> ACHProfitStar.com.ProfitStarwsdlReference.TransactionProcessingSoap.AuthorizeRecurringTransactionAsync(ACHProfitStar.com.ProfitStarwsdlReference.AuthorizeRecurringTransactionRequest request) {
            return base.Channel.AuthorizeRecurringTransactionAsync(request);
        }
        
        public System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarwsdlReference.AuthorizeRecurringTransactionResponse> AuthorizeRecurringTransactionAsync(long storeId, string storeKey, WSCustomer customer, bool createCustomerIfDoesNotExists, bool updateCustomerIfExists, WSRecurringTransaction recurringTransaction) {
            ACHProfitStar.com.ProfitStarwsdlReference.AuthorizeRecurringTransactionRequest inValue = new ACHProfitStar.com.ProfitStarwsdlReference.AuthorizeRecurringTransactionRequest();
            inValue.Body = new ACHProfitStar.com.ProfitStarwsdlReference.AuthorizeRecurringTransactionRequestBody();
            inValue.Body.storeId = storeId;
            inValue.Body.storeKey = storeKey;
            inValue.Body.customer = customer;
            inValue.Body.createCustomerIfDoesNotExists = createCustomerIfDoesNotExists;
            inValue.Body.updateCustomerIfExists = updateCustomerIfExists;
            inValue.Body.recurringTransaction = recurringTransaction;
            return ((ACHProfitStar.com.ProfitStarwsdlReference.TransactionProcessingSoap)(this)).AuthorizeRecurringTransactionAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ACHProfitStar.com.ProfitStarwsdlReference.AuthorizeTransactionWithAddendaResponse ACHProfitStar.com.ProfitStarwsdlReference.TransactionProcessingSoap.AuthorizeTransactionWithAddenda(ACHProfitStar.com.ProfitStarwsdlReference.AuthorizeTransactionWithAddendaRequest request) {
            return base.Channel.AuthorizeTransactionWithAddenda(request);
        }
        
        public WSResponseMessage AuthorizeTransactionWithAddenda(long storeId, string storeKey, WSAddendaTransaction addendaTransaction) {
            ACHProfitStar.com.ProfitStarwsdlReference.AuthorizeTransactionWithAddendaRequest inValue = new ACHProfitStar.com.ProfitStarwsdlReference.AuthorizeTransactionWithAddendaRequest();
            inValue.Body = new ACHProfitStar.com.ProfitStarwsdlReference.AuthorizeTransactionWithAddendaRequestBody();
            inValue.Body.storeId = storeId;
            inValue.Body.storeKey = storeKey;
            inValue.Body.addendaTransaction = addendaTransaction;
            ACHProfitStar.com.ProfitStarwsdlReference.AuthorizeTransactionWithAddendaResponse retVal = ((ACHProfitStar.com.ProfitStarwsdlReference.TransactionProcessingSoap)(this)).AuthorizeTransactionWithAddenda(inValue);
            return retVal.Body.AuthorizeTransactionWithAddendaResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarwsdlReference.AuthorizeTransactionWithAddendaResponse> ACHProfitStar.com.ProfitStarwsdlReference.TransactionProcessingSoap.AuthorizeTransactionWithAddendaAsync(ACHProfitStar.com.ProfitStarwsdlReference.AuthorizeTransactionWithAddendaRequest request) {
            return base.Channel.AuthorizeTransactionWithAddendaAsync(request);
        }
        
        public System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarwsdlReference.AuthorizeTransactionWithAddendaResponse> AuthorizeTransactionWithAddendaAsync(long storeId, string storeKey, WSAddendaTransaction addendaTransaction) {
            ACHProfitStar.com.ProfitStarwsdlReference.AuthorizeTransactionWithAddendaRequest inValue = new ACHProfitStar.com.ProfitStarwsdlReference.AuthorizeTransactionWithAddendaRequest();
            inValue.Body = new ACHProfitStar.com.ProfitStarwsdlReference.AuthorizeTransactionWithAddendaRequestBody();
            inValue.Body.storeId = storeId;
            inValue.Body.storeKey = storeKey;
            inValue.Body.addendaTransaction = addendaTransaction;
            return ((ACHProfitStar.com.ProfitStarwsdlReference.TransactionProcessingSoap)(this)).AuthorizeTransactionWithAddendaAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ACHProfitStar.com.ProfitStarwsdlReference.GetTransactionResponse ACHProfitStar.com.ProfitStarwsdlReference.TransactionProcessingSoap.GetTransaction(ACHProfitStar.com.ProfitStarwsdlReference.GetTransactionRequest request) {
            return base.Channel.GetTransaction(request);
        }
        
        public WSTransaction GetTransaction(long storeId, string storeKey, int entityId, string transactionReferenceNumber, bool includeImages) {
            ACHProfitStar.com.ProfitStarwsdlReference.GetTransactionRequest inValue = new ACHProfitStar.com.ProfitStarwsdlReference.GetTransactionRequest();
            inValue.Body = new ACHProfitStar.com.ProfitStarwsdlReference.GetTransactionRequestBody();
            inValue.Body.storeId = storeId;
            inValue.Body.storeKey = storeKey;
            inValue.Body.entityId = entityId;
            inValue.Body.transactionReferenceNumber = transactionReferenceNumber;
            inValue.Body.includeImages = includeImages;
            ACHProfitStar.com.ProfitStarwsdlReference.GetTransactionResponse retVal = ((ACHProfitStar.com.ProfitStarwsdlReference.TransactionProcessingSoap)(this)).GetTransaction(inValue);
            return retVal.Body.GetTransactionResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarwsdlReference.GetTransactionResponse> ACHProfitStar.com.ProfitStarwsdlReference.TransactionProcessingSoap.GetTransactionAsync(ACHProfitStar.com.ProfitStarwsdlReference.GetTransactionRequest request) {
            return base.Channel.GetTransactionAsync(request);
        }
        
        public System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarwsdlReference.GetTransactionResponse> GetTransactionAsync(long storeId, string storeKey, int entityId, string transactionReferenceNumber, bool includeImages) {
            ACHProfitStar.com.ProfitStarwsdlReference.GetTransactionRequest inValue = new ACHProfitStar.com.ProfitStarwsdlReference.GetTransactionRequest();
            inValue.Body = new ACHProfitStar.com.ProfitStarwsdlReference.GetTransactionRequestBody();
            inValue.Body.storeId = storeId;
            inValue.Body.storeKey = storeKey;
            inValue.Body.entityId = entityId;
            inValue.Body.transactionReferenceNumber = transactionReferenceNumber;
            inValue.Body.includeImages = includeImages;
            return ((ACHProfitStar.com.ProfitStarwsdlReference.TransactionProcessingSoap)(this)).GetTransactionAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ACHProfitStar.com.ProfitStarwsdlReference.GetTransactionByField1Response ACHProfitStar.com.ProfitStarwsdlReference.TransactionProcessingSoap.GetTransactionByField1(ACHProfitStar.com.ProfitStarwsdlReference.GetTransactionByField1Request request) {
            return base.Channel.GetTransactionByField1(request);
        }
        
        public WSTransaction[] GetTransactionByField1(long storeId, string storeKey, int entityId, string TransField1, bool includeImages) {
            ACHProfitStar.com.ProfitStarwsdlReference.GetTransactionByField1Request inValue = new ACHProfitStar.com.ProfitStarwsdlReference.GetTransactionByField1Request();
            inValue.Body = new ACHProfitStar.com.ProfitStarwsdlReference.GetTransactionByField1RequestBody();
            inValue.Body.storeId = storeId;
            inValue.Body.storeKey = storeKey;
            inValue.Body.entityId = entityId;
            inValue.Body.TransField1 = TransField1;
            inValue.Body.includeImages = includeImages;
            ACHProfitStar.com.ProfitStarwsdlReference.GetTransactionByField1Response retVal = ((ACHProfitStar.com.ProfitStarwsdlReference.TransactionProcessingSoap)(this)).GetTransactionByField1(inValue);
            return retVal.Body.GetTransactionByField1Result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarwsdlReference.GetTransactionByField1Response> ACHProfitStar.com.ProfitStarwsdlReference.TransactionProcessingSoap.GetTransactionByField1Async(ACHProfitStar.com.ProfitStarwsdlReference.GetTransactionByField1Request request) {
            return base.Channel.GetTransactionByField1Async(request);
        }
        
        public System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarwsdlReference.GetTransactionByField1Response> GetTransactionByField1Async(long storeId, string storeKey, int entityId, string TransField1, bool includeImages) {
            ACHProfitStar.com.ProfitStarwsdlReference.GetTransactionByField1Request inValue = new ACHProfitStar.com.ProfitStarwsdlReference.GetTransactionByField1Request();
            inValue.Body = new ACHProfitStar.com.ProfitStarwsdlReference.GetTransactionByField1RequestBody();
            inValue.Body.storeId = storeId;
            inValue.Body.storeKey = storeKey;
            inValue.Body.entityId = entityId;
            inValue.Body.TransField1 = TransField1;
            inValue.Body.includeImages = includeImages;
            return ((ACHProfitStar.com.ProfitStarwsdlReference.TransactionProcessingSoap)(this)).GetTransactionByField1Async(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ACHProfitStar.com.ProfitStarwsdlReference.GetTransactionByTransactionNumberResponse ACHProfitStar.com.ProfitStarwsdlReference.TransactionProcessingSoap.GetTransactionByTransactionNumber(ACHProfitStar.com.ProfitStarwsdlReference.GetTransactionByTransactionNumberRequest request) {
            return base.Channel.GetTransactionByTransactionNumber(request);
        }
        
        public WSTransaction GetTransactionByTransactionNumber(long storeId, string storeKey, int entityId, string transactionNumber, bool includeImages) {
            ACHProfitStar.com.ProfitStarwsdlReference.GetTransactionByTransactionNumberRequest inValue = new ACHProfitStar.com.ProfitStarwsdlReference.GetTransactionByTransactionNumberRequest();
            inValue.Body = new ACHProfitStar.com.ProfitStarwsdlReference.GetTransactionByTransactionNumberRequestBody();
            inValue.Body.storeId = storeId;
            inValue.Body.storeKey = storeKey;
            inValue.Body.entityId = entityId;
            inValue.Body.transactionNumber = transactionNumber;
            inValue.Body.includeImages = includeImages;
            ACHProfitStar.com.ProfitStarwsdlReference.GetTransactionByTransactionNumberResponse retVal = ((ACHProfitStar.com.ProfitStarwsdlReference.TransactionProcessingSoap)(this)).GetTransactionByTransactionNumber(inValue);
            return retVal.Body.GetTransactionByTransactionNumberResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarwsdlReference.GetTransactionByTransactionNumberResponse> ACHProfitStar.com.ProfitStarwsdlReference.TransactionProcessingSoap.GetTransactionByTransactionNumberAsync(ACHProfitStar.com.ProfitStarwsdlReference.GetTransactionByTransactionNumberRequest request) {
            return base.Channel.GetTransactionByTransactionNumberAsync(request);
        }
        
        public System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarwsdlReference.GetTransactionByTransactionNumberResponse> GetTransactionByTransactionNumberAsync(long storeId, string storeKey, int entityId, string transactionNumber, bool includeImages) {
            ACHProfitStar.com.ProfitStarwsdlReference.GetTransactionByTransactionNumberRequest inValue = new ACHProfitStar.com.ProfitStarwsdlReference.GetTransactionByTransactionNumberRequest();
            inValue.Body = new ACHProfitStar.com.ProfitStarwsdlReference.GetTransactionByTransactionNumberRequestBody();
            inValue.Body.storeId = storeId;
            inValue.Body.storeKey = storeKey;
            inValue.Body.entityId = entityId;
            inValue.Body.transactionNumber = transactionNumber;
            inValue.Body.includeImages = includeImages;
            return ((ACHProfitStar.com.ProfitStarwsdlReference.TransactionProcessingSoap)(this)).GetTransactionByTransactionNumberAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ACHProfitStar.com.ProfitStarwsdlReference.GetTransactionByTransactionNumber2Response ACHProfitStar.com.ProfitStarwsdlReference.TransactionProcessingSoap.GetTransactionByTransactionNumber2(ACHProfitStar.com.ProfitStarwsdlReference.GetTransactionByTransactionNumber2Request request) {
            return base.Channel.GetTransactionByTransactionNumber2(request);
        }
        
        public WSTransaction2 GetTransactionByTransactionNumber2(long storeId, string storeKey, int entityId, string transactionNumber, bool includeImages) {
            ACHProfitStar.com.ProfitStarwsdlReference.GetTransactionByTransactionNumber2Request inValue = new ACHProfitStar.com.ProfitStarwsdlReference.GetTransactionByTransactionNumber2Request();
            inValue.Body = new ACHProfitStar.com.ProfitStarwsdlReference.GetTransactionByTransactionNumber2RequestBody();
            inValue.Body.storeId = storeId;
            inValue.Body.storeKey = storeKey;
            inValue.Body.entityId = entityId;
            inValue.Body.transactionNumber = transactionNumber;
            inValue.Body.includeImages = includeImages;
            ACHProfitStar.com.ProfitStarwsdlReference.GetTransactionByTransactionNumber2Response retVal = ((ACHProfitStar.com.ProfitStarwsdlReference.TransactionProcessingSoap)(this)).GetTransactionByTransactionNumber2(inValue);
            return retVal.Body.GetTransactionByTransactionNumber2Result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarwsdlReference.GetTransactionByTransactionNumber2Response> ACHProfitStar.com.ProfitStarwsdlReference.TransactionProcessingSoap.GetTransactionByTransactionNumber2Async(ACHProfitStar.com.ProfitStarwsdlReference.GetTransactionByTransactionNumber2Request request) {
            return base.Channel.GetTransactionByTransactionNumber2Async(request);
        }
        
        public System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarwsdlReference.GetTransactionByTransactionNumber2Response> GetTransactionByTransactionNumber2Async(long storeId, string storeKey, int entityId, string transactionNumber, bool includeImages) {
            ACHProfitStar.com.ProfitStarwsdlReference.GetTransactionByTransactionNumber2Request inValue = new ACHProfitStar.com.ProfitStarwsdlReference.GetTransactionByTransactionNumber2Request();
            inValue.Body = new ACHProfitStar.com.ProfitStarwsdlReference.GetTransactionByTransactionNumber2RequestBody();
            inValue.Body.storeId = storeId;
            inValue.Body.storeKey = storeKey;
            inValue.Body.entityId = entityId;
            inValue.Body.transactionNumber = transactionNumber;
            inValue.Body.includeImages = includeImages;
            return ((ACHProfitStar.com.ProfitStarwsdlReference.TransactionProcessingSoap)(this)).GetTransactionByTransactionNumber2Async(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ACHProfitStar.com.ProfitStarwsdlReference.GetTransactionWithAddendaResponse ACHProfitStar.com.ProfitStarwsdlReference.TransactionProcessingSoap.GetTransactionWithAddenda(ACHProfitStar.com.ProfitStarwsdlReference.GetTransactionWithAddendaRequest request) {
            return base.Channel.GetTransactionWithAddenda(request);
        }
        
        public WSAddendaTransaction GetTransactionWithAddenda(long storeId, string storeKey, int entityId, string transactionReferenceNumber) {
            ACHProfitStar.com.ProfitStarwsdlReference.GetTransactionWithAddendaRequest inValue = new ACHProfitStar.com.ProfitStarwsdlReference.GetTransactionWithAddendaRequest();
            inValue.Body = new ACHProfitStar.com.ProfitStarwsdlReference.GetTransactionWithAddendaRequestBody();
            inValue.Body.storeId = storeId;
            inValue.Body.storeKey = storeKey;
            inValue.Body.entityId = entityId;
            inValue.Body.transactionReferenceNumber = transactionReferenceNumber;
            ACHProfitStar.com.ProfitStarwsdlReference.GetTransactionWithAddendaResponse retVal = ((ACHProfitStar.com.ProfitStarwsdlReference.TransactionProcessingSoap)(this)).GetTransactionWithAddenda(inValue);
            return retVal.Body.GetTransactionWithAddendaResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarwsdlReference.GetTransactionWithAddendaResponse> ACHProfitStar.com.ProfitStarwsdlReference.TransactionProcessingSoap.GetTransactionWithAddendaAsync(ACHProfitStar.com.ProfitStarwsdlReference.GetTransactionWithAddendaRequest request) {
            return base.Channel.GetTransactionWithAddendaAsync(request);
        }
        
        public System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarwsdlReference.GetTransactionWithAddendaResponse> GetTransactionWithAddendaAsync(long storeId, string storeKey, int entityId, string transactionReferenceNumber) {
            ACHProfitStar.com.ProfitStarwsdlReference.GetTransactionWithAddendaRequest inValue = new ACHProfitStar.com.ProfitStarwsdlReference.GetTransactionWithAddendaRequest();
            inValue.Body = new ACHProfitStar.com.ProfitStarwsdlReference.GetTransactionWithAddendaRequestBody();
            inValue.Body.storeId = storeId;
            inValue.Body.storeKey = storeKey;
            inValue.Body.entityId = entityId;
            inValue.Body.transactionReferenceNumber = transactionReferenceNumber;
            return ((ACHProfitStar.com.ProfitStarwsdlReference.TransactionProcessingSoap)(this)).GetTransactionWithAddendaAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ACHProfitStar.com.ProfitStarwsdlReference.TestCredentialsResponse ACHProfitStar.com.ProfitStarwsdlReference.TransactionProcessingSoap.TestCredentials(ACHProfitStar.com.ProfitStarwsdlReference.TestCredentialsRequest request) {
            return base.Channel.TestCredentials(request);
        }
        
        public WSUpdateResult TestCredentials(long storeId, string storeKey, int entityId, string locationId, string terminalNumber) {
            ACHProfitStar.com.ProfitStarwsdlReference.TestCredentialsRequest inValue = new ACHProfitStar.com.ProfitStarwsdlReference.TestCredentialsRequest();
            inValue.Body = new ACHProfitStar.com.ProfitStarwsdlReference.TestCredentialsRequestBody();
            inValue.Body.storeId = storeId;
            inValue.Body.storeKey = storeKey;
            inValue.Body.entityId = entityId;
            inValue.Body.locationId = locationId;
            inValue.Body.terminalNumber = terminalNumber;
            ACHProfitStar.com.ProfitStarwsdlReference.TestCredentialsResponse retVal = ((ACHProfitStar.com.ProfitStarwsdlReference.TransactionProcessingSoap)(this)).TestCredentials(inValue);
            return retVal.Body.TestCredentialsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarwsdlReference.TestCredentialsResponse> ACHProfitStar.com.ProfitStarwsdlReference.TransactionProcessingSoap.TestCredentialsAsync(ACHProfitStar.com.ProfitStarwsdlReference.TestCredentialsRequest request) {
            return base.Channel.TestCredentialsAsync(request);
        }
        
        public System.Threading.Tasks.Task<ACHProfitStar.com.ProfitStarwsdlReference.TestCredentialsResponse> TestCredentialsAsync(long storeId, string storeKey, int entityId, string locationId, string terminalNumber) {
            ACHProfitStar.com.ProfitStarwsdlReference.TestCredentialsRequest inValue = new ACHProfitStar.com.ProfitStarwsdlReference.TestCredentialsRequest();
            inValue.Body = new ACHProfitStar.com.ProfitStarwsdlReference.TestCredentialsRequestBody();
            inValue.Body.storeId = storeId;
            inValue.Body.storeKey = storeKey;
            inValue.Body.entityId = entityId;
            inValue.Body.locationId = locationId;
            inValue.Body.terminalNumber = terminalNumber;
            return ((ACHProfitStar.com.ProfitStarwsdlReference.TransactionProcessingSoap)(this)).TestCredentialsAsync(inValue);
        }
        
        public bool TestConnection() {
            return base.Channel.TestConnection();
        }
        
        public System.Threading.Tasks.Task<bool> TestConnectionAsync() {
            return base.Channel.TestConnectionAsync();
        }
    }
}
