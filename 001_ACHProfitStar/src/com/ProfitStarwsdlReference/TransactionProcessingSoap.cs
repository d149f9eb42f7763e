namespace ACHProfitStar.com.ProfitStarwsdlReference {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AuthResponseCode", Namespace="https://ssl.selectpayment.com/PV")]
    public enum AuthResponseCode : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Success = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Account_Validated = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Funds_Available = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Duplicate_Transaction = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Declined = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Data_Not_Valid = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NSF = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Uncollected = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Fraud_Multiple = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Fraud_Single = 9,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Stop_Payment = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Non_Participant = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Velocity_Count = 12,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Velocity_Amount = 13,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Law_Prohibits = 14,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Customer_Opt_Out_All = 15,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Customer_Opt_Out_Conversion = 16,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Merchant_Opt_Out_Customer = 17,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AVS_Declined = 18,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CCVS_Declined = 19,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Expired = 20,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Authorizer_Supressed_Data = 21,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Account_Closed = 22,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Account_Invalid = 23,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Account_Not_ACHable = 24,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Account_Holder_Deceased = 25,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Account_Frozen = 26,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Account_Not_DDA = 27,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Account_Invalid_Routing = 28,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Account_New = 29,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Account_Unknown = 30,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Account_No_Debits = 31,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Manager_Approval_Required = 32,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Processor_Approval_Required = 33,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        __ERROR_BEGIN = 34,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Error_Invalid_Format = 35,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Error_Timeout = 36,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Error_Internal = 37,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Error_Connection = 38,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Error_Not_Supported = 39,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Error_Not_Subscribed = 40,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Error_Batch_Closed = 41,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Error_Invalid_Batch = 42,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Error_Invalid_Terminal = 43,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Error_Transaction_Not_Found = 44,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Error_Terminal_Disabled = 45,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Error_Invalid_State = 46,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Error_MaxData_Exceeded = 47,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Error_Unspecified = 48,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        __NONE = 49,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ReturnValue", Namespace="https://ssl.selectpayment.com/PV")]
    public enum ReturnValue : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Success = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Error_DoesNotExist = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Error_UniqueConstraint = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Error_Unknown = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Recurring_Due = 4,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SettlementType", Namespace="https://ssl.selectpayment.com/PV")]
    public enum SettlementType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ACH = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Paper_Draft = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Image_Replacement_Document = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Wire_Transfer = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Card_Transfer = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Image_Exchange = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Online_Payment = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Cash_Payment = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Payment_Service = 9,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Payment_Service_VisaCheckout = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Third_Party = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        __NONE = 12,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="https://ssl.selectpayment.com/PV", ConfigurationName="com.ProfitStarwsdlReference.TransactionProcessingSoap")]
    public interface TransactionProcessingSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/CreateProcessingBatch", ReplyAction="*")]
        CreateProcessingBatchResponse CreateProcessingBatch(CreateProcessingBatchRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/CreateProcessingBatch", ReplyAction="*")]
        System.Threading.Tasks.Task<CreateProcessingBatchResponse> CreateProcessingBatchAsync(CreateProcessingBatchRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/CreateProcessingBatchWithDepositSlipAuxOnUs", ReplyAction="*")]
        CreateProcessingBatchWithDepositSlipAuxOnUsResponse CreateProcessingBatchWithDepositSlipAuxOnUs(CreateProcessingBatchWithDepositSlipAuxOnUsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/CreateProcessingBatchWithDepositSlipAuxOnUs", ReplyAction="*")]
        System.Threading.Tasks.Task<CreateProcessingBatchWithDepositSlipAuxOnUsResponse> CreateProcessingBatchWithDepositSlipAuxOnUsAsync(CreateProcessingBatchWithDepositSlipAuxOnUsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/CloseProcessingBatch", ReplyAction="*")]
        CloseProcessingBatchResponse CloseProcessingBatch(CloseProcessingBatchRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/CloseProcessingBatch", ReplyAction="*")]
        System.Threading.Tasks.Task<CloseProcessingBatchResponse> CloseProcessingBatchAsync(CloseProcessingBatchRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/GetBatch", ReplyAction="*")]
        GetBatchResponse GetBatch(GetBatchRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/GetBatch", ReplyAction="*")]
        System.Threading.Tasks.Task<GetBatchResponse> GetBatchAsync(GetBatchRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/GetAllOpenBatches", ReplyAction="*")]
        GetAllOpenBatchesResponse GetAllOpenBatches(GetAllOpenBatchesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/GetAllOpenBatches", ReplyAction="*")]
        System.Threading.Tasks.Task<GetAllOpenBatchesResponse> GetAllOpenBatchesAsync(GetAllOpenBatchesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/CloseAllOpenBatches", ReplyAction="*")]
        CloseAllOpenBatchesResponse CloseAllOpenBatches(CloseAllOpenBatchesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/CloseAllOpenBatches", ReplyAction="*")]
        System.Threading.Tasks.Task<CloseAllOpenBatchesResponse> CloseAllOpenBatchesAsync(CloseAllOpenBatchesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/UpdateAutoCloseDateTime", ReplyAction="*")]
        UpdateAutoCloseDateTimeResponse UpdateAutoCloseDateTime(UpdateAutoCloseDateTimeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/UpdateAutoCloseDateTime", ReplyAction="*")]
        System.Threading.Tasks.Task<UpdateAutoCloseDateTimeResponse> UpdateAutoCloseDateTimeAsync(UpdateAutoCloseDateTimeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/AuthorizeTransactionWithCustomer", ReplyAction="*")]
        AuthorizeTransactionWithCustomerResponse AuthorizeTransactionWithCustomer(AuthorizeTransactionWithCustomerRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/AuthorizeTransactionWithCustomer", ReplyAction="*")]
        System.Threading.Tasks.Task<AuthorizeTransactionWithCustomerResponse> AuthorizeTransactionWithCustomerAsync(AuthorizeTransactionWithCustomerRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/AuthorizeTransaction", ReplyAction="*")]
        AuthorizeTransactionResponse AuthorizeTransaction(AuthorizeTransactionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/AuthorizeTransaction", ReplyAction="*")]
        System.Threading.Tasks.Task<AuthorizeTransactionResponse> AuthorizeTransactionAsync(AuthorizeTransactionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/VoidTransaction", ReplyAction="*")]
        VoidTransactionResponse VoidTransaction(VoidTransactionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/VoidTransaction", ReplyAction="*")]
        System.Threading.Tasks.Task<VoidTransactionResponse> VoidTransactionAsync(VoidTransactionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/RefundTransaction", ReplyAction="*")]
        RefundTransactionResponse RefundTransaction(RefundTransactionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/RefundTransaction", ReplyAction="*")]
        System.Threading.Tasks.Task<RefundTransactionResponse> RefundTransactionAsync(RefundTransactionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/CaptureTransaction", ReplyAction="*")]
        CaptureTransactionResponse CaptureTransaction(CaptureTransactionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/CaptureTransaction", ReplyAction="*")]
        System.Threading.Tasks.Task<CaptureTransactionResponse> CaptureTransactionAsync(CaptureTransactionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/AuthorizeRecurringTransaction", ReplyAction="*")]
        AuthorizeRecurringTransactionResponse AuthorizeRecurringTransaction(AuthorizeRecurringTransactionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/AuthorizeRecurringTransaction", ReplyAction="*")]
        System.Threading.Tasks.Task<AuthorizeRecurringTransactionResponse> AuthorizeRecurringTransactionAsync(AuthorizeRecurringTransactionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/AuthorizeTransactionWithAddenda", ReplyAction="*")]
        AuthorizeTransactionWithAddendaResponse AuthorizeTransactionWithAddenda(AuthorizeTransactionWithAddendaRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/AuthorizeTransactionWithAddenda", ReplyAction="*")]
        System.Threading.Tasks.Task<AuthorizeTransactionWithAddendaResponse> AuthorizeTransactionWithAddendaAsync(AuthorizeTransactionWithAddendaRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/GetTransaction", ReplyAction="*")]
        GetTransactionResponse GetTransaction(GetTransactionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/GetTransaction", ReplyAction="*")]
        System.Threading.Tasks.Task<GetTransactionResponse> GetTransactionAsync(GetTransactionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/GetTransactionByField1", ReplyAction="*")]
        GetTransactionByField1Response GetTransactionByField1(GetTransactionByField1Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/GetTransactionByField1", ReplyAction="*")]
        System.Threading.Tasks.Task<GetTransactionByField1Response> GetTransactionByField1Async(GetTransactionByField1Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/GetTransactionByTransactionNumber", ReplyAction="*")]
        GetTransactionByTransactionNumberResponse GetTransactionByTransactionNumber(GetTransactionByTransactionNumberRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/GetTransactionByTransactionNumber", ReplyAction="*")]
        System.Threading.Tasks.Task<GetTransactionByTransactionNumberResponse> GetTransactionByTransactionNumberAsync(GetTransactionByTransactionNumberRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/GetTransactionByTransactionNumber2", ReplyAction="*")]
        GetTransactionByTransactionNumber2Response GetTransactionByTransactionNumber2(GetTransactionByTransactionNumber2Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/GetTransactionByTransactionNumber2", ReplyAction="*")]
        System.Threading.Tasks.Task<GetTransactionByTransactionNumber2Response> GetTransactionByTransactionNumber2Async(GetTransactionByTransactionNumber2Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/GetTransactionWithAddenda", ReplyAction="*")]
        GetTransactionWithAddendaResponse GetTransactionWithAddenda(GetTransactionWithAddendaRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/GetTransactionWithAddenda", ReplyAction="*")]
        System.Threading.Tasks.Task<GetTransactionWithAddendaResponse> GetTransactionWithAddendaAsync(GetTransactionWithAddendaRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/TestCredentials", ReplyAction="*")]
        TestCredentialsResponse TestCredentials(TestCredentialsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/TestCredentials", ReplyAction="*")]
        System.Threading.Tasks.Task<TestCredentialsResponse> TestCredentialsAsync(TestCredentialsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/TestConnection", ReplyAction="*")]
        bool TestConnection();
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/TestConnection", ReplyAction="*")]
        System.Threading.Tasks.Task<bool> TestConnectionAsync();
    }
}
