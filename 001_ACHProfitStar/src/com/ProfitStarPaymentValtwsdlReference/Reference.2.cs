namespace ACHProfitStar.com.ProfitStarPaymentValtwsdlReference {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="WSOperationType", Namespace="https://ssl.selectpayment.com/PV")]
    public enum WSOperationType {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Sale,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Auth,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Auth_Only,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Credit,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        __NONE,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Refund,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SDCredit,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="WSSettlementStatus", Namespace="https://ssl.selectpayment.com/PV")]
    public enum WSSettlementStatus {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        No_Settlement_Needed,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        To_Be_Originated,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Originating,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Originated_Settlement_Pending,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Settling,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Settled,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Charged_Back,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        __NONE,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Originated_SDACH,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Settled_SDACH,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="WSNotificationMethod", Namespace="https://ssl.selectpayment.com/PV")]
    public enum WSNotificationMethod {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Merchant_Notify,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Merchant_Recording,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Postcard,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Email,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Fax,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="WSPaymentOrigin", Namespace="https://ssl.selectpayment.com/PV")]
    public enum WSPaymentOrigin {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Internet,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Telephone_IVR,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Telephone_Operator,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Mailed_In,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Drop_Box,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Signature_Faxed,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Signature_Original,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Bounced_Check,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Back_Office,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Retail__POS,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        __NONE,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Represented_Check,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Corporate_Trade_Exchange,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="WSFrequency", Namespace="https://ssl.selectpayment.com/PV")]
    public enum WSFrequency {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Once_a_Month,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Twice_a_Month,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Once_a_Week,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Every_2_Weeks,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Once_a_Quarter,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Twice_a_Year,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Once_a_Year,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SettlementType", Namespace="https://ssl.selectpayment.com/PV")]
    public enum SettlementType {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ACH,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Paper_Draft,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Image_Replacement_Document,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Wire_Transfer,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Card_Transfer,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Image_Exchange,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Online_Payment,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Cash_Payment,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Payment_Service,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Payment_Service_VisaCheckout,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Third_Party,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        __NONE,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="WSAccountType", Namespace="https://ssl.selectpayment.com/PV")]
    public enum WSAccountType {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Checking,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Savings,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Treasury_Check,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Money_Order,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Travelers_Check,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Convenience_Check,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Visa,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MasterCard,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Discover__Novus,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PrireVia,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Diners__Carte_Blanche,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        enRoute,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        JCB,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Bank_Card,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Gift_Card,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        On_Us_Card,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Payroll_Card,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Cashiers_Check,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        __NONE,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="WSBatchStatus", Namespace="https://ssl.selectpayment.com/PV")]
    public enum WSBatchStatus {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Open,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Closing,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Closed,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Orphaned,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ReturnValue", Namespace="https://ssl.selectpayment.com/PV")]
    public enum ReturnValue {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Success,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Error_DoesNotExist,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Error_UniqueConstraint,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Error_Unknown,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Recurring_Due,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="WSSettlementType", Namespace="https://ssl.selectpayment.com/PV")]
    public enum WSSettlementType {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ACH,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Check_Image,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Card_Transfer,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="WSFaceFeeType", Namespace="https://ssl.selectpayment.com/PV")]
    public enum WSFaceFeeType {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        __None,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Face,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Bill_Convenience_Face,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Custom1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Custom2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Custom3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NSF_Fee,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Convenience_Fee,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Late_Fee,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Bill_Convenience_Fee,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="WSOwnerApplication", Namespace="https://ssl.selectpayment.com/PV")]
    public enum WSOwnerApplication {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Web_Service,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RDN,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RDX,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Remit_Plus,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        iPay,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Money_Center,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AutoBooks,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="https://ssl.selectpayment.com/PV", ConfigurationName="com.ProfitStarPaymentValtwsdlReference.PaymentVaultSoap")]
    public interface PaymentVaultSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/RegisterCustomer", ReplyAction="*")]
        RegisterCustomerResponse RegisterCustomer(RegisterCustomerRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/RegisterCustomer", ReplyAction="*")]
        System.Threading.Tasks.Task<RegisterCustomerResponse> RegisterCustomerAsync(RegisterCustomerRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/UpdateCustomer", ReplyAction="*")]
        UpdateCustomerResponse UpdateCustomer(UpdateCustomerRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/UpdateCustomer", ReplyAction="*")]
        System.Threading.Tasks.Task<UpdateCustomerResponse> UpdateCustomerAsync(UpdateCustomerRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/GetCustomer", ReplyAction="*")]
        GetCustomerResponse GetCustomer(GetCustomerRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/GetCustomer", ReplyAction="*")]
        System.Threading.Tasks.Task<GetCustomerResponse> GetCustomerAsync(GetCustomerRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/GetCustomerByField1", ReplyAction="*")]
        GetCustomerByField1Response GetCustomerByField1(GetCustomerByField1Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/GetCustomerByField1", ReplyAction="*")]
        System.Threading.Tasks.Task<GetCustomerByField1Response> GetCustomerByField1Async(GetCustomerByField1Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/GetCustomerByCard", ReplyAction="*")]
        GetCustomerByCardResponse GetCustomerByCard(GetCustomerByCardRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/GetCustomerByCard", ReplyAction="*")]
        System.Threading.Tasks.Task<GetCustomerByCardResponse> GetCustomerByCardAsync(GetCustomerByCardRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/GetCustomerByBank", ReplyAction="*")]
        GetCustomerByBankResponse GetCustomerByBank(GetCustomerByBankRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/GetCustomerByBank", ReplyAction="*")]
        System.Threading.Tasks.Task<GetCustomerByBankResponse> GetCustomerByBankAsync(GetCustomerByBankRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/GetRegisteredAccounts", ReplyAction="*")]
        GetRegisteredAccountsResponse GetRegisteredAccounts(GetRegisteredAccountsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/GetRegisteredAccounts", ReplyAction="*")]
        System.Threading.Tasks.Task<GetRegisteredAccountsResponse> GetRegisteredAccountsAsync(GetRegisteredAccountsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/RegisterAccount", ReplyAction="*")]
        RegisterAccountResponse RegisterAccount(RegisterAccountRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/RegisterAccount", ReplyAction="*")]
        System.Threading.Tasks.Task<RegisterAccountResponse> RegisterAccountAsync(RegisterAccountRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/UpdateAccount", ReplyAction="*")]
        UpdateAccountResponse UpdateAccount(UpdateAccountRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/UpdateAccount", ReplyAction="*")]
        System.Threading.Tasks.Task<UpdateAccountResponse> UpdateAccountAsync(UpdateAccountRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/UnregisterAccount", ReplyAction="*")]
        UnregisterAccountResponse UnregisterAccount(UnregisterAccountRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/UnregisterAccount", ReplyAction="*")]
        System.Threading.Tasks.Task<UnregisterAccountResponse> UnregisterAccountAsync(UnregisterAccountRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/UnregisterAllAccountsForCustomer", ReplyAction="*")]
        UnregisterAllAccountsForCustomerResponse UnregisterAllAccountsForCustomer(UnregisterAllAccountsForCustomerRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/UnregisterAllAccountsForCustomer", ReplyAction="*")]
        System.Threading.Tasks.Task<UnregisterAllAccountsForCustomerResponse> UnregisterAllAccountsForCustomerAsync(UnregisterAllAccountsForCustomerRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/SetupRecurringPayment", ReplyAction="*")]
        SetupRecurringPaymentResponse SetupRecurringPayment(SetupRecurringPaymentRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/SetupRecurringPayment", ReplyAction="*")]
        System.Threading.Tasks.Task<SetupRecurringPaymentResponse> SetupRecurringPaymentAsync(SetupRecurringPaymentRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/UpdateRecurringPayment", ReplyAction="*")]
        UpdateRecurringPaymentResponse UpdateRecurringPayment(UpdateRecurringPaymentRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/UpdateRecurringPayment", ReplyAction="*")]
        System.Threading.Tasks.Task<UpdateRecurringPaymentResponse> UpdateRecurringPaymentAsync(UpdateRecurringPaymentRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/DisableRecurringPayment", ReplyAction="*")]
        DisableRecurringPaymentResponse DisableRecurringPayment(DisableRecurringPaymentRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/DisableRecurringPayment", ReplyAction="*")]
        System.Threading.Tasks.Task<DisableRecurringPaymentResponse> DisableRecurringPaymentAsync(DisableRecurringPaymentRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/GetRecurring", ReplyAction="*")]
        GetRecurringResponse GetRecurring(GetRecurringRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/GetRecurring", ReplyAction="*")]
        System.Threading.Tasks.Task<GetRecurringResponse> GetRecurringAsync(GetRecurringRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/GetRecurringForCustomer", ReplyAction="*")]
        GetRecurringForCustomerResponse GetRecurringForCustomer(GetRecurringForCustomerRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/GetRecurringForCustomer", ReplyAction="*")]
        System.Threading.Tasks.Task<GetRecurringForCustomerResponse> GetRecurringForCustomerAsync(GetRecurringForCustomerRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/SaleFromBankAccount", ReplyAction="*")]
        SaleFromBankAccountResponse SaleFromBankAccount(SaleFromBankAccountRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/SaleFromBankAccount", ReplyAction="*")]
        System.Threading.Tasks.Task<SaleFromBankAccountResponse> SaleFromBankAccountAsync(SaleFromBankAccountRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/RecurringSaleFromBankAccount", ReplyAction="*")]
        RecurringSaleFromBankAccountResponse RecurringSaleFromBankAccount(RecurringSaleFromBankAccountRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/RecurringSaleFromBankAccount", ReplyAction="*")]
        System.Threading.Tasks.Task<RecurringSaleFromBankAccountResponse> RecurringSaleFromBankAccountAsync(RecurringSaleFromBankAccountRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/CreditToBankAccount", ReplyAction="*")]
        CreditToBankAccountResponse CreditToBankAccount(CreditToBankAccountRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/CreditToBankAccount", ReplyAction="*")]
        System.Threading.Tasks.Task<CreditToBankAccountResponse> CreditToBankAccountAsync(CreditToBankAccountRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/SaleFromCardAccount", ReplyAction="*")]
        SaleFromCardAccountResponse SaleFromCardAccount(SaleFromCardAccountRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/SaleFromCardAccount", ReplyAction="*")]
        System.Threading.Tasks.Task<SaleFromCardAccountResponse> SaleFromCardAccountAsync(SaleFromCardAccountRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/CreditToCardAccount", ReplyAction="*")]
        CreditToCardAccountResponse CreditToCardAccount(CreditToCardAccountRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/CreditToCardAccount", ReplyAction="*")]
        System.Threading.Tasks.Task<CreditToCardAccountResponse> CreditToCardAccountAsync(CreditToCardAccountRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/GetTransaction", ReplyAction="*")]
        GetTransactionResponse GetTransaction(GetTransactionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/GetTransaction", ReplyAction="*")]
        System.Threading.Tasks.Task<GetTransactionResponse> GetTransactionAsync(GetTransactionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/VoidTransaction", ReplyAction="*")]
        VoidTransactionResponse VoidTransaction(VoidTransactionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/VoidTransaction", ReplyAction="*")]
        System.Threading.Tasks.Task<VoidTransactionResponse> VoidTransactionAsync(VoidTransactionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/RefundTransaction", ReplyAction="*")]
        RefundTransactionResponse RefundTransaction(RefundTransactionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/RefundTransaction", ReplyAction="*")]
        System.Threading.Tasks.Task<RefundTransactionResponse> RefundTransactionAsync(RefundTransactionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/GetTransactionByTransactionNumber", ReplyAction="*")]
        GetTransactionByTransactionNumberResponse GetTransactionByTransactionNumber(GetTransactionByTransactionNumberRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/GetTransactionByTransactionNumber", ReplyAction="*")]
        System.Threading.Tasks.Task<GetTransactionByTransactionNumberResponse> GetTransactionByTransactionNumberAsync(GetTransactionByTransactionNumberRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/GetTransactionByTransactionNumber2", ReplyAction="*")]
        GetTransactionByTransactionNumber2Response GetTransactionByTransactionNumber2(GetTransactionByTransactionNumber2Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/GetTransactionByTransactionNumber2", ReplyAction="*")]
        System.Threading.Tasks.Task<GetTransactionByTransactionNumber2Response> GetTransactionByTransactionNumber2Async(GetTransactionByTransactionNumber2Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/CreateProcessingBatch", ReplyAction="*")]
        CreateProcessingBatchResponse CreateProcessingBatch(CreateProcessingBatchRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/CreateProcessingBatch", ReplyAction="*")]
        System.Threading.Tasks.Task<CreateProcessingBatchResponse> CreateProcessingBatchAsync(CreateProcessingBatchRequest request);
        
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
