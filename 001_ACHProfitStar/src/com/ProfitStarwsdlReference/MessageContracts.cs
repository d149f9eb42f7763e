#pragma warning disable 1591

namespace ACHProfitStar.com.ProfitStarwsdlReference {

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CreateProcessingBatchRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CreateProcessingBatch", Namespace="https://ssl.selectpayment.com/PV", Order=0)]
        public ACHProfitStar.com.ProfitStarwsdlReference.CreateProcessingBatchRequestBody Body;
        
        public CreateProcessingBatchRequest() {
        }
        
        public CreateProcessingBatchRequest(ACHProfitStar.com.ProfitStarwsdlReference.CreateProcessingBatchRequestBody Body) {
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
        public ACHProfitStar.com.ProfitStarwsdlReference.CreateProcessingBatchResponseBody Body;
        
        public CreateProcessingBatchResponse() {
        }
        
        public CreateProcessingBatchResponse(ACHProfitStar.com.ProfitStarwsdlReference.CreateProcessingBatchResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public partial class CreateProcessingBatchResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public WSUpdateResult CreateProcessingBatchResult;
        
        public CreateProcessingBatchResponseBody() {
        }
        
        public CreateProcessingBatchResponseBody(WSUpdateResult CreateProcessingBatchResult) {
            this.CreateProcessingBatchResult = CreateProcessingBatchResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CreateProcessingBatchWithDepositSlipAuxOnUsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CreateProcessingBatchWithDepositSlipAuxOnUs", Namespace="https://ssl.selectpayment.com/PV", Order=0)]
        public ACHProfitStar.com.ProfitStarwsdlReference.CreateProcessingBatchWithDepositSlipAuxOnUsRequestBody Body;
        
        public CreateProcessingBatchWithDepositSlipAuxOnUsRequest() {
        }
        
        public CreateProcessingBatchWithDepositSlipAuxOnUsRequest(ACHProfitStar.com.ProfitStarwsdlReference.CreateProcessingBatchWithDepositSlipAuxOnUsRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public partial class CreateProcessingBatchWithDepositSlipAuxOnUsRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public long storeId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string storeKey;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int entityId;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public int locationId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string terminalNumberIfKnown;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string batchNumberToCreate;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        public System.DateTime autoCloseDateTime;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=7)]
        public bool isAutoCloseDateTimeRequired;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=8)]
        public long depositSlipId;
        
        public CreateProcessingBatchWithDepositSlipAuxOnUsRequestBody() {
        }
        
        public CreateProcessingBatchWithDepositSlipAuxOnUsRequestBody(long storeId, string storeKey, int entityId, int locationId, string terminalNumberIfKnown, string batchNumberToCreate, System.DateTime autoCloseDateTime, bool isAutoCloseDateTimeRequired, long depositSlipId) {
            this.storeId = storeId;
            this.storeKey = storeKey;
            this.entityId = entityId;
            this.locationId = locationId;
            this.terminalNumberIfKnown = terminalNumberIfKnown;
            this.batchNumberToCreate = batchNumberToCreate;
            this.autoCloseDateTime = autoCloseDateTime;
            this.isAutoCloseDateTimeRequired = isAutoCloseDateTimeRequired;
            this.depositSlipId = depositSlipId;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CreateProcessingBatchWithDepositSlipAuxOnUsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CreateProcessingBatchWithDepositSlipAuxOnUsResponse", Namespace="https://ssl.selectpayment.com/PV", Order=0)]
        public ACHProfitStar.com.ProfitStarwsdlReference.CreateProcessingBatchWithDepositSlipAuxOnUsResponseBody Body;
        
        public CreateProcessingBatchWithDepositSlipAuxOnUsResponse() {
        }
        
        public CreateProcessingBatchWithDepositSlipAuxOnUsResponse(ACHProfitStar.com.ProfitStarwsdlReference.CreateProcessingBatchWithDepositSlipAuxOnUsResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public partial class CreateProcessingBatchWithDepositSlipAuxOnUsResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public WSUpdateResult CreateProcessingBatchWithDepositSlipAuxOnUsResult;
        
        public CreateProcessingBatchWithDepositSlipAuxOnUsResponseBody() {
        }
        
        public CreateProcessingBatchWithDepositSlipAuxOnUsResponseBody(WSUpdateResult CreateProcessingBatchWithDepositSlipAuxOnUsResult) {
            this.CreateProcessingBatchWithDepositSlipAuxOnUsResult = CreateProcessingBatchWithDepositSlipAuxOnUsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CloseProcessingBatchRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CloseProcessingBatch", Namespace="https://ssl.selectpayment.com/PV", Order=0)]
        public ACHProfitStar.com.ProfitStarwsdlReference.CloseProcessingBatchRequestBody Body;
        
        public CloseProcessingBatchRequest() {
        }
        
        public CloseProcessingBatchRequest(ACHProfitStar.com.ProfitStarwsdlReference.CloseProcessingBatchRequestBody Body) {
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
        public ACHProfitStar.com.ProfitStarwsdlReference.CloseProcessingBatchResponseBody Body;
        
        public CloseProcessingBatchResponse() {
        }
        
        public CloseProcessingBatchResponse(ACHProfitStar.com.ProfitStarwsdlReference.CloseProcessingBatchResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public partial class CloseProcessingBatchResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public WSUpdateResult CloseProcessingBatchResult;
        
        public CloseProcessingBatchResponseBody() {
        }
        
        public CloseProcessingBatchResponseBody(WSUpdateResult CloseProcessingBatchResult) {
            this.CloseProcessingBatchResult = CloseProcessingBatchResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetBatchRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetBatch", Namespace="https://ssl.selectpayment.com/PV", Order=0)]
        public ACHProfitStar.com.ProfitStarwsdlReference.GetBatchRequestBody Body;
        
        public GetBatchRequest() {
        }
        
        public GetBatchRequest(ACHProfitStar.com.ProfitStarwsdlReference.GetBatchRequestBody Body) {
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
        public ACHProfitStar.com.ProfitStarwsdlReference.GetBatchResponseBody Body;
        
        public GetBatchResponse() {
        }
        
        public GetBatchResponse(ACHProfitStar.com.ProfitStarwsdlReference.GetBatchResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public partial class GetBatchResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public WSBatch GetBatchResult;
        
        public GetBatchResponseBody() {
        }
        
        public GetBatchResponseBody(WSBatch GetBatchResult) {
            this.GetBatchResult = GetBatchResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetAllOpenBatchesRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetAllOpenBatches", Namespace="https://ssl.selectpayment.com/PV", Order=0)]
        public ACHProfitStar.com.ProfitStarwsdlReference.GetAllOpenBatchesRequestBody Body;
        
        public GetAllOpenBatchesRequest() {
        }
        
        public GetAllOpenBatchesRequest(ACHProfitStar.com.ProfitStarwsdlReference.GetAllOpenBatchesRequestBody Body) {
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
        public ACHProfitStar.com.ProfitStarwsdlReference.GetAllOpenBatchesResponseBody Body;
        
        public GetAllOpenBatchesResponse() {
        }
        
        public GetAllOpenBatchesResponse(ACHProfitStar.com.ProfitStarwsdlReference.GetAllOpenBatchesResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public partial class GetAllOpenBatchesResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public WSBatch[] GetAllOpenBatchesResult;
        
        public GetAllOpenBatchesResponseBody() {
        }
        
        public GetAllOpenBatchesResponseBody(WSBatch[] GetAllOpenBatchesResult) {
            this.GetAllOpenBatchesResult = GetAllOpenBatchesResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CloseAllOpenBatchesRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CloseAllOpenBatches", Namespace="https://ssl.selectpayment.com/PV", Order=0)]
        public ACHProfitStar.com.ProfitStarwsdlReference.CloseAllOpenBatchesRequestBody Body;
        
        public CloseAllOpenBatchesRequest() {
        }
        
        public CloseAllOpenBatchesRequest(ACHProfitStar.com.ProfitStarwsdlReference.CloseAllOpenBatchesRequestBody Body) {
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
        public ACHProfitStar.com.ProfitStarwsdlReference.CloseAllOpenBatchesResponseBody Body;
        
        public CloseAllOpenBatchesResponse() {
        }
        
        public CloseAllOpenBatchesResponse(ACHProfitStar.com.ProfitStarwsdlReference.CloseAllOpenBatchesResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public partial class CloseAllOpenBatchesResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public WSUpdateResult CloseAllOpenBatchesResult;
        
        public CloseAllOpenBatchesResponseBody() {
        }
        
        public CloseAllOpenBatchesResponseBody(WSUpdateResult CloseAllOpenBatchesResult) {
            this.CloseAllOpenBatchesResult = CloseAllOpenBatchesResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class UpdateAutoCloseDateTimeRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UpdateAutoCloseDateTime", Namespace="https://ssl.selectpayment.com/PV", Order=0)]
        public ACHProfitStar.com.ProfitStarwsdlReference.UpdateAutoCloseDateTimeRequestBody Body;
        
        public UpdateAutoCloseDateTimeRequest() {
        }
        
        public UpdateAutoCloseDateTimeRequest(ACHProfitStar.com.ProfitStarwsdlReference.UpdateAutoCloseDateTimeRequestBody Body) {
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
        public ACHProfitStar.com.ProfitStarwsdlReference.UpdateAutoCloseDateTimeResponseBody Body;
        
        public UpdateAutoCloseDateTimeResponse() {
        }
        
        public UpdateAutoCloseDateTimeResponse(ACHProfitStar.com.ProfitStarwsdlReference.UpdateAutoCloseDateTimeResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public partial class UpdateAutoCloseDateTimeResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public WSUpdateResult UpdateAutoCloseDateTimeResult;
        
        public UpdateAutoCloseDateTimeResponseBody() {
        }
        
        public UpdateAutoCloseDateTimeResponseBody(WSUpdateResult UpdateAutoCloseDateTimeResult) {
            this.UpdateAutoCloseDateTimeResult = UpdateAutoCloseDateTimeResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class AuthorizeTransactionWithCustomerRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="AuthorizeTransactionWithCustomer", Namespace="https://ssl.selectpayment.com/PV", Order=0)]
        public ACHProfitStar.com.ProfitStarwsdlReference.AuthorizeTransactionWithCustomerRequestBody Body;
        
        public AuthorizeTransactionWithCustomerRequest() {
        }
        
        public AuthorizeTransactionWithCustomerRequest(ACHProfitStar.com.ProfitStarwsdlReference.AuthorizeTransactionWithCustomerRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public partial class AuthorizeTransactionWithCustomerRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public long storeId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string storeKey;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public WSCustomer customer;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public bool createCustomerIfDoesNotExists;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public bool updateCustomerIfExists;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public WSTransaction transaction;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        public WSOwnerApplication ownerApplication;
        
        public AuthorizeTransactionWithCustomerRequestBody() {
        }
        
        public AuthorizeTransactionWithCustomerRequestBody(long storeId, string storeKey, WSCustomer customer, bool createCustomerIfDoesNotExists, bool updateCustomerIfExists, WSTransaction transaction, WSOwnerApplication ownerApplication) {
            this.storeId = storeId;
            this.storeKey = storeKey;
            this.customer = customer;
            this.createCustomerIfDoesNotExists = createCustomerIfDoesNotExists;
            this.updateCustomerIfExists = updateCustomerIfExists;
            this.transaction = transaction;
            this.ownerApplication = ownerApplication;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class AuthorizeTransactionWithCustomerResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="AuthorizeTransactionWithCustomerResponse", Namespace="https://ssl.selectpayment.com/PV", Order=0)]
        public ACHProfitStar.com.ProfitStarwsdlReference.AuthorizeTransactionWithCustomerResponseBody Body;
        
        public AuthorizeTransactionWithCustomerResponse() {
        }
        
        public AuthorizeTransactionWithCustomerResponse(ACHProfitStar.com.ProfitStarwsdlReference.AuthorizeTransactionWithCustomerResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public partial class AuthorizeTransactionWithCustomerResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public WSResponseMessage AuthorizeTransactionWithCustomerResult;
        
        public AuthorizeTransactionWithCustomerResponseBody() {
        }
        
        public AuthorizeTransactionWithCustomerResponseBody(WSResponseMessage AuthorizeTransactionWithCustomerResult) {
            this.AuthorizeTransactionWithCustomerResult = AuthorizeTransactionWithCustomerResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class AuthorizeTransactionRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="AuthorizeTransaction", Namespace="https://ssl.selectpayment.com/PV", Order=0)]
        public ACHProfitStar.com.ProfitStarwsdlReference.AuthorizeTransactionRequestBody Body;
        
        public AuthorizeTransactionRequest() {
        }
        
        public AuthorizeTransactionRequest(ACHProfitStar.com.ProfitStarwsdlReference.AuthorizeTransactionRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public partial class AuthorizeTransactionRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public long storeId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string storeKey;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public WSTransaction transaction;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public WSOwnerApplication ownerApplication;
        
        public AuthorizeTransactionRequestBody() {
        }
        
        public AuthorizeTransactionRequestBody(long storeId, string storeKey, WSTransaction transaction, WSOwnerApplication ownerApplication) {
            this.storeId = storeId;
            this.storeKey = storeKey;
            this.transaction = transaction;
            this.ownerApplication = ownerApplication;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class AuthorizeTransactionResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="AuthorizeTransactionResponse", Namespace="https://ssl.selectpayment.com/PV", Order=0)]
        public ACHProfitStar.com.ProfitStarwsdlReference.AuthorizeTransactionResponseBody Body;
        
        public AuthorizeTransactionResponse() {
        }
        
        public AuthorizeTransactionResponse(ACHProfitStar.com.ProfitStarwsdlReference.AuthorizeTransactionResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public partial class AuthorizeTransactionResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public WSResponseMessage AuthorizeTransactionResult;
        
        public AuthorizeTransactionResponseBody() {
        }
        
        public AuthorizeTransactionResponseBody(WSResponseMessage AuthorizeTransactionResult) {
            this.AuthorizeTransactionResult = AuthorizeTransactionResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class VoidTransactionRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="VoidTransaction", Namespace="https://ssl.selectpayment.com/PV", Order=0)]
        public ACHProfitStar.com.ProfitStarwsdlReference.VoidTransactionRequestBody Body;
        
        public VoidTransactionRequest() {
        }
        
        public VoidTransactionRequest(ACHProfitStar.com.ProfitStarwsdlReference.VoidTransactionRequestBody Body) {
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
        public ACHProfitStar.com.ProfitStarwsdlReference.VoidTransactionResponseBody Body;
        
        public VoidTransactionResponse() {
        }
        
        public VoidTransactionResponse(ACHProfitStar.com.ProfitStarwsdlReference.VoidTransactionResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public partial class VoidTransactionResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public WSResponseMessage VoidTransactionResult;
        
        public VoidTransactionResponseBody() {
        }
        
        public VoidTransactionResponseBody(WSResponseMessage VoidTransactionResult) {
            this.VoidTransactionResult = VoidTransactionResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class RefundTransactionRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="RefundTransaction", Namespace="https://ssl.selectpayment.com/PV", Order=0)]
        public ACHProfitStar.com.ProfitStarwsdlReference.RefundTransactionRequestBody Body;
        
        public RefundTransactionRequest() {
        }
        
        public RefundTransactionRequest(ACHProfitStar.com.ProfitStarwsdlReference.RefundTransactionRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class RefundTransactionResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="RefundTransactionResponse", Namespace="https://ssl.selectpayment.com/PV", Order=0)]
        public ACHProfitStar.com.ProfitStarwsdlReference.RefundTransactionResponseBody Body;
        
        public RefundTransactionResponse() {
        }
        
        public RefundTransactionResponse(ACHProfitStar.com.ProfitStarwsdlReference.RefundTransactionResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public partial class RefundTransactionResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public WSResponseMessage RefundTransactionResult;
        
        public RefundTransactionResponseBody() {
        }
        
        public RefundTransactionResponseBody(WSResponseMessage RefundTransactionResult) {
            this.RefundTransactionResult = RefundTransactionResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CaptureTransactionRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CaptureTransaction", Namespace="https://ssl.selectpayment.com/PV", Order=0)]
        public ACHProfitStar.com.ProfitStarwsdlReference.CaptureTransactionRequestBody Body;
        
        public CaptureTransactionRequest() {
        }
        
        public CaptureTransactionRequest(ACHProfitStar.com.ProfitStarwsdlReference.CaptureTransactionRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public partial class CaptureTransactionRequestBody {
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public decimal captureAmount;
        
        public CaptureTransactionRequestBody() {
        }
        
        public CaptureTransactionRequestBody(long storeId, string storeKey, int entityId, int locationId, string originalReferenceNumber, decimal captureAmount) {
            this.storeId = storeId;
            this.storeKey = storeKey;
            this.entityId = entityId;
            this.locationId = locationId;
            this.originalReferenceNumber = originalReferenceNumber;
            this.captureAmount = captureAmount;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CaptureTransactionResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CaptureTransactionResponse", Namespace="https://ssl.selectpayment.com/PV", Order=0)]
        public ACHProfitStar.com.ProfitStarwsdlReference.CaptureTransactionResponseBody Body;
        
        public CaptureTransactionResponse() {
        }
        
        public CaptureTransactionResponse(ACHProfitStar.com.ProfitStarwsdlReference.CaptureTransactionResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public partial class CaptureTransactionResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public WSResponseMessage CaptureTransactionResult;
        
        public CaptureTransactionResponseBody() {
        }
        
        public CaptureTransactionResponseBody(WSResponseMessage CaptureTransactionResult) {
            this.CaptureTransactionResult = CaptureTransactionResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class AuthorizeRecurringTransactionRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="AuthorizeRecurringTransaction", Namespace="https://ssl.selectpayment.com/PV", Order=0)]
        public ACHProfitStar.com.ProfitStarwsdlReference.AuthorizeRecurringTransactionRequestBody Body;
        
        public AuthorizeRecurringTransactionRequest() {
        }
        
        public AuthorizeRecurringTransactionRequest(ACHProfitStar.com.ProfitStarwsdlReference.AuthorizeRecurringTransactionRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public partial class AuthorizeRecurringTransactionRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public long storeId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string storeKey;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public WSCustomer customer;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public bool createCustomerIfDoesNotExists;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public bool updateCustomerIfExists;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public WSRecurringTransaction recurringTransaction;
        
        public AuthorizeRecurringTransactionRequestBody() {
        }
        
        public AuthorizeRecurringTransactionRequestBody(long storeId, string storeKey, WSCustomer customer, bool createCustomerIfDoesNotExists, bool updateCustomerIfExists, WSRecurringTransaction recurringTransaction) {
            this.storeId = storeId;
            this.storeKey = storeKey;
            this.customer = customer;
            this.createCustomerIfDoesNotExists = createCustomerIfDoesNotExists;
            this.updateCustomerIfExists = updateCustomerIfExists;
            this.recurringTransaction = recurringTransaction;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class AuthorizeRecurringTransactionResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="AuthorizeRecurringTransactionResponse", Namespace="https://ssl.selectpayment.com/PV", Order=0)]
        public ACHProfitStar.com.ProfitStarwsdlReference.AuthorizeRecurringTransactionResponseBody Body;
        
        public AuthorizeRecurringTransactionResponse() {
        }
        
        public AuthorizeRecurringTransactionResponse(ACHProfitStar.com.ProfitStarwsdlReference.AuthorizeRecurringTransactionResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public partial class AuthorizeRecurringTransactionResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public WSResponseMessage AuthorizeRecurringTransactionResult;
        
        public AuthorizeRecurringTransactionResponseBody() {
        }
        
        public AuthorizeRecurringTransactionResponseBody(WSResponseMessage AuthorizeRecurringTransactionResult) {
            this.AuthorizeRecurringTransactionResult = AuthorizeRecurringTransactionResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class AuthorizeTransactionWithAddendaRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="AuthorizeTransactionWithAddenda", Namespace="https://ssl.selectpayment.com/PV", Order=0)]
        public ACHProfitStar.com.ProfitStarwsdlReference.AuthorizeTransactionWithAddendaRequestBody Body;
        
        public AuthorizeTransactionWithAddendaRequest() {
        }
        
        public AuthorizeTransactionWithAddendaRequest(ACHProfitStar.com.ProfitStarwsdlReference.AuthorizeTransactionWithAddendaRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public partial class AuthorizeTransactionWithAddendaRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public long storeId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string storeKey;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public WSAddendaTransaction addendaTransaction;
        
        public AuthorizeTransactionWithAddendaRequestBody() {
        }
        
        public AuthorizeTransactionWithAddendaRequestBody(long storeId, string storeKey, WSAddendaTransaction addendaTransaction) {
            this.storeId = storeId;
            this.storeKey = storeKey;
            this.addendaTransaction = addendaTransaction;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class AuthorizeTransactionWithAddendaResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="AuthorizeTransactionWithAddendaResponse", Namespace="https://ssl.selectpayment.com/PV", Order=0)]
        public ACHProfitStar.com.ProfitStarwsdlReference.AuthorizeTransactionWithAddendaResponseBody Body;
        
        public AuthorizeTransactionWithAddendaResponse() {
        }
        
        public AuthorizeTransactionWithAddendaResponse(ACHProfitStar.com.ProfitStarwsdlReference.AuthorizeTransactionWithAddendaResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public partial class AuthorizeTransactionWithAddendaResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public WSResponseMessage AuthorizeTransactionWithAddendaResult;
        
        public AuthorizeTransactionWithAddendaResponseBody() {
        }
        
        public AuthorizeTransactionWithAddendaResponseBody(WSResponseMessage AuthorizeTransactionWithAddendaResult) {
            this.AuthorizeTransactionWithAddendaResult = AuthorizeTransactionWithAddendaResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetTransactionRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetTransaction", Namespace="https://ssl.selectpayment.com/PV", Order=0)]
        public ACHProfitStar.com.ProfitStarwsdlReference.GetTransactionRequestBody Body;
        
        public GetTransactionRequest() {
        }
        
        public GetTransactionRequest(ACHProfitStar.com.ProfitStarwsdlReference.GetTransactionRequestBody Body) {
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
        public ACHProfitStar.com.ProfitStarwsdlReference.GetTransactionResponseBody Body;
        
        public GetTransactionResponse() {
        }
        
        public GetTransactionResponse(ACHProfitStar.com.ProfitStarwsdlReference.GetTransactionResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public partial class GetTransactionResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public WSTransaction GetTransactionResult;
        
        public GetTransactionResponseBody() {
        }
        
        public GetTransactionResponseBody(WSTransaction GetTransactionResult) {
            this.GetTransactionResult = GetTransactionResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetTransactionByField1Request {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetTransactionByField1", Namespace="https://ssl.selectpayment.com/PV", Order=0)]
        public ACHProfitStar.com.ProfitStarwsdlReference.GetTransactionByField1RequestBody Body;
        
        public GetTransactionByField1Request() {
        }
        
        public GetTransactionByField1Request(ACHProfitStar.com.ProfitStarwsdlReference.GetTransactionByField1RequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public partial class GetTransactionByField1RequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public long storeId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string storeKey;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int entityId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string TransField1;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public bool includeImages;
        
        public GetTransactionByField1RequestBody() {
        }
        
        public GetTransactionByField1RequestBody(long storeId, string storeKey, int entityId, string TransField1, bool includeImages) {
            this.storeId = storeId;
            this.storeKey = storeKey;
            this.entityId = entityId;
            this.TransField1 = TransField1;
            this.includeImages = includeImages;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetTransactionByField1Response {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetTransactionByField1Response", Namespace="https://ssl.selectpayment.com/PV", Order=0)]
        public ACHProfitStar.com.ProfitStarwsdlReference.GetTransactionByField1ResponseBody Body;
        
        public GetTransactionByField1Response() {
        }
        
        public GetTransactionByField1Response(ACHProfitStar.com.ProfitStarwsdlReference.GetTransactionByField1ResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public partial class GetTransactionByField1ResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public WSTransaction[] GetTransactionByField1Result;
        
        public GetTransactionByField1ResponseBody() {
        }
        
        public GetTransactionByField1ResponseBody(WSTransaction[] GetTransactionByField1Result) {
            this.GetTransactionByField1Result = GetTransactionByField1Result;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetTransactionByTransactionNumberRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetTransactionByTransactionNumber", Namespace="https://ssl.selectpayment.com/PV", Order=0)]
        public ACHProfitStar.com.ProfitStarwsdlReference.GetTransactionByTransactionNumberRequestBody Body;
        
        public GetTransactionByTransactionNumberRequest() {
        }
        
        public GetTransactionByTransactionNumberRequest(ACHProfitStar.com.ProfitStarwsdlReference.GetTransactionByTransactionNumberRequestBody Body) {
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
        public ACHProfitStar.com.ProfitStarwsdlReference.GetTransactionByTransactionNumberResponseBody Body;
        
        public GetTransactionByTransactionNumberResponse() {
        }
        
        public GetTransactionByTransactionNumberResponse(ACHProfitStar.com.ProfitStarwsdlReference.GetTransactionByTransactionNumberResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public partial class GetTransactionByTransactionNumberResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public WSTransaction GetTransactionByTransactionNumberResult;
        
        public GetTransactionByTransactionNumberResponseBody() {
        }
        
        public GetTransactionByTransactionNumberResponseBody(WSTransaction GetTransactionByTransactionNumberResult) {
            this.GetTransactionByTransactionNumberResult = GetTransactionByTransactionNumberResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetTransactionByTransactionNumber2Request {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetTransactionByTransactionNumber2", Namespace="https://ssl.selectpayment.com/PV", Order=0)]
        public ACHProfitStar.com.ProfitStarwsdlReference.GetTransactionByTransactionNumber2RequestBody Body;
        
        public GetTransactionByTransactionNumber2Request() {
        }
        
        public GetTransactionByTransactionNumber2Request(ACHProfitStar.com.ProfitStarwsdlReference.GetTransactionByTransactionNumber2RequestBody Body) {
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
        public ACHProfitStar.com.ProfitStarwsdlReference.GetTransactionByTransactionNumber2ResponseBody Body;
        
        public GetTransactionByTransactionNumber2Response() {
        }
        
        public GetTransactionByTransactionNumber2Response(ACHProfitStar.com.ProfitStarwsdlReference.GetTransactionByTransactionNumber2ResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public partial class GetTransactionByTransactionNumber2ResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public WSTransaction2 GetTransactionByTransactionNumber2Result;
        
        public GetTransactionByTransactionNumber2ResponseBody() {
        }
        
        public GetTransactionByTransactionNumber2ResponseBody(WSTransaction2 GetTransactionByTransactionNumber2Result) {
            this.GetTransactionByTransactionNumber2Result = GetTransactionByTransactionNumber2Result;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetTransactionWithAddendaRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetTransactionWithAddenda", Namespace="https://ssl.selectpayment.com/PV", Order=0)]
        public ACHProfitStar.com.ProfitStarwsdlReference.GetTransactionWithAddendaRequestBody Body;
        
        public GetTransactionWithAddendaRequest() {
        }
        
        public GetTransactionWithAddendaRequest(ACHProfitStar.com.ProfitStarwsdlReference.GetTransactionWithAddendaRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public partial class GetTransactionWithAddendaRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public long storeId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string storeKey;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int entityId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string transactionReferenceNumber;
        
        public GetTransactionWithAddendaRequestBody() {
        }
        
        public GetTransactionWithAddendaRequestBody(long storeId, string storeKey, int entityId, string transactionReferenceNumber) {
            this.storeId = storeId;
            this.storeKey = storeKey;
            this.entityId = entityId;
            this.transactionReferenceNumber = transactionReferenceNumber;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetTransactionWithAddendaResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetTransactionWithAddendaResponse", Namespace="https://ssl.selectpayment.com/PV", Order=0)]
        public ACHProfitStar.com.ProfitStarwsdlReference.GetTransactionWithAddendaResponseBody Body;
        
        public GetTransactionWithAddendaResponse() {
        }
        
        public GetTransactionWithAddendaResponse(ACHProfitStar.com.ProfitStarwsdlReference.GetTransactionWithAddendaResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public partial class GetTransactionWithAddendaResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public WSAddendaTransaction GetTransactionWithAddendaResult;
        
        public GetTransactionWithAddendaResponseBody() {
        }
        
        public GetTransactionWithAddendaResponseBody(WSAddendaTransaction GetTransactionWithAddendaResult) {
            this.GetTransactionWithAddendaResult = GetTransactionWithAddendaResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class TestCredentialsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="TestCredentials", Namespace="https://ssl.selectpayment.com/PV", Order=0)]
        public ACHProfitStar.com.ProfitStarwsdlReference.TestCredentialsRequestBody Body;
        
        public TestCredentialsRequest() {
        }
        
        public TestCredentialsRequest(ACHProfitStar.com.ProfitStarwsdlReference.TestCredentialsRequestBody Body) {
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
        public ACHProfitStar.com.ProfitStarwsdlReference.TestCredentialsResponseBody Body;
        
        public TestCredentialsResponse() {
        }
        
        public TestCredentialsResponse(ACHProfitStar.com.ProfitStarwsdlReference.TestCredentialsResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public partial class TestCredentialsResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public WSUpdateResult TestCredentialsResult;
        
        public TestCredentialsResponseBody() {
        }
        
        public TestCredentialsResponseBody(WSUpdateResult TestCredentialsResult) {
            this.TestCredentialsResult = TestCredentialsResult;
        }
    }
    
}
#pragma warning restore 1591
