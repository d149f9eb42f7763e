namespace ACHProfitStar.com.ProfitStarTransactionReporting {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public enum WSAccountType {
        
        Checking,
        
        Savings,
        
        Treasury_Check,
        
        Money_Order,
        
        Travelers_Check,
        
        Convenience_Check,
        
        Visa,
        
        MasterCard,
        
        Discover__Novus,
        
        PrireVia,
        
        Diners__Carte_Blanche,
        
        enRoute,
        
        JCB,
        
        Bank_Card,
        
        Gift_Card,
        
        On_Us_Card,
        
        Payroll_Card,
        
        Cashiers_Check,
        
        __NONE,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public enum WSAuthResponseCode {
        
        Success,
        
        Account_Validated,
        
        Funds_Available,
        
        Duplicate_Transaction,
        
        Declined,
        
        Data_Not_Valid,
        
        NSF,
        
        Uncollected,
        
        Fraud_Multiple,
        
        Fraud_Single,
        
        Stop_Payment,
        
        Non_Participant,
        
        Velocity_Count,
        
        Velocity_Amount,
        
        Law_Prohibits,
        
        Customer_Opt_Out_All,
        
        Customer_Opt_Out_Conversion,
        
        Merchant_Opt_Out_Customer,
        
        AVS_Declined,
        
        CCVS_Declined,
        
        Expired,
        
        Authorizer_Supressed_Data,
        
        Account_Closed,
        
        Account_Invalid,
        
        Account_Not_ACHable,
        
        Account_Holder_Deceased,
        
        Account_Frozen,
        
        Account_Not_DDA,
        
        Account_Invalid_Routing,
        
        Account_New,
        
        Account_Unknown,
        
        Account_No_Debits,
        
        Manager_Approval_Required,
        
        Processor_Approval_Required,
        
        Error_Invalid_Format,
        
        Error_Timeout,
        
        Error_Internal,
        
        Error_Connection,
        
        Error_Not_Supported,
        
        Error_Not_Subscribed,
        
        Error_Batch_Closed,
        
        Error_Invalid_Batch,
        
        Error_Invalid_Terminal,
        
        Error_Transaction_Not_Found,
        
        Error_Terminal_Disabled,
        
        Error_Invalid_State,
        
        Error_Unspecified,
        
        __NONE,
        
        Error_MaxData_Exceeded,
        
        __ERROR_BEGIN,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public enum WSDisplayFields {
        
        Transaction_DateTime,
        
        Transaction_Status_Name,
        
        Payment_Type_Name,
        
        Name_On_Account,
        
        Transaction_Number,
        
        Reference_Number,
        
        Customer_Number,
        
        Operation_Type_Name,
        
        Location_Display_Name,
        
        Total_Amount,
        
        Auth_Response_Type_Name,
        
        Payment_Origin_Name,
        
        Settlement_Status_Name,
        
        Display_Account_Number,
        
        Check_Number,
        
        Cust_Field_1,
        
        Cust_Field_2,
        
        Cust_Field_3,
        
        Field_1,
        
        Field_2,
        
        Field_3,
        
        Third_Party_Reference_Number,
        
        Audit_User_Name,
        
        Event_DateTime,
        
        Event_Type_Name,
        
        Event_Datastring,
        
        __NONE,
        
        OwnerApplication,
        
        ReceivingApplication,
        
        OwnerAppReferenceId,
        
        ReturnCode,
        
        Notice_Of_Change,
        
        SequenceId,
        
        BatchNumber,
        
        OriginatedAs,
        
        IsDuplicate,
        
        EffectiveDate,
        
        FaceFeeType,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public enum WSFaceFeeType {
        
        __None,
        
        Face,
        
        Bill_Convenience_Face,
        
        Custom1,
        
        Custom2,
        
        Custom3,
        
        NSF_Fee,
        
        Convenience_Fee,
        
        Late_Fee,
        
        Bill_Convenience_Fee,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public enum WSNotificationMethod {
        
        Merchant_Notify,
        
        Merchant_Recording,
        
        Postcard,
        
        Email,
        
        Fax,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public enum WSOperationType {
        
        Sale,
        
        Auth,
        
        Auth_Only,
        
        Credit,
        
        __NONE,
        
        Refund,
        
        SDCredit,
        
        SDSale,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public enum WSPaymentOrigin {
        
        Internet,
        
        Telephone_IVR,
        
        Telephone_Operator,
        
        Mailed_In,
        
        Drop_Box,
        
        Signature_Faxed,
        
        Signature_Original,
        
        Bounced_Check,
        
        Back_Office,
        
        Retail__POS,
        
        __NONE,
        
        Represented_Check,
        
        Corporate_Trade_Exchange,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public enum WSPaymentType {
        
        __NONE,
        
        Checking,
        
        Savings,
        
        Treasury_Check,
        
        Money_Order,
        
        Travelers_Check,
        
        Convenience_Check,
        
        Cashiers_Check,
        
        CC_Checking,
        
        CC_Savings,
        
        CC_GL,
        
        Visa,
        
        MasterCard,
        
        Discover__Novus,
        
        PrireVia,
        
        Diners__Carte_Blanche,
        
        enRoute,
        
        JCB,
        
        Bank_Card,
        
        Gift_Card,
        
        On_Us_Card,
        
        Payroll_Card,
        
        Pay_Pal,
        
        Cash,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public enum WSReportDateType {
        
        __NONE,
        
        Transactions_Created,
        
        Effective_Dates,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public enum WSReportEntryType {
        
        Sale,
        
        Refund,
        
        Reserve,
        
        Discount_Rate,
        
        Billing,
        
        Adjustment,
        
        Return,
        
        Sweep,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public enum WSReportOperationType {
        
        Sale,
        
        Auth,
        
        Auth_Only,
        
        Credit,
        
        ACH_Eligible,
        
        Capture,
        
        Void,
        
        Refund,
        
        Force,
        
        Reversal,
        
        Resolve,
        
        Edit,
        
        Batch_Close,
        
        Batch_Reconcile,
        
        __NONE,
        
        SDCredit,
        
        SDSale,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public enum WSReportSettlementType {
        
        None,
        
        ACH,
        
        Paper_Draft,
        
        Image_Replacement_Document,
        
        Wire_Transfer,
        
        Card_Transfer,
        
        Image_Exchange,
        
        Third_Party,
        
        __NONE,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public enum WSReportTransactionStatus {
        
        Declined,
        
        Approved,
        
        Error,
        
        Voided,
        
        __Queued,
        
        __Batched,
        
        Processed,
        
        Collected,
        
        Awaiting_Capture,
        
        Awaiting_Approval,
        
        Suspended,
        
        In_Collection,
        
        In_Research,
        
        __CHARGEBACKS,
        
        Disputed,
        
        Uncollected_NSF,
        
        Invalid__Closed_Account,
        
        Resolved,
        
        Other_Check21_Returns,
        
        __NONE,
        
        Unauthorized,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public enum WSSettlementStatus {
        
        No_Settlement_Needed,
        
        To_Be_Originated,
        
        Originating,
        
        Originated_Settlement_Pending,
        
        Settling,
        
        Settled,
        
        Charged_Back,
        
        __NONE,
        
        Originated_SDACH,
        
        Settled_SDACH,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public enum WSSettlementType {
        
        ACH,
        
        Check_Image,
        
        Card_Transfer,
        
        None,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public enum WSTransactionEvent {
        
        Declined,
        
        Approved,
        
        Processing_Error,
        
        Voided,
        
        Captured,
        
        Refunded,
        
        Reversed,
        
        Edited,
        
        Processed,
        
        Cleared,
        
        Collected,
        
        Collection_Failed,
        
        Originated,
        
        Settled,
        
        Represented,
        
        Held_For_Approval,
        
        Suspended,
        
        Sent_To_Collection,
        
        Research_Complete,
        
        Research_Failed,
        
        Disputed,
        
        Returned_NSF,
        
        Returned_Bad_Account,
        
        Other_Check21_Returns,
        
        __NONE,
        
        Notice_Of_Change,
        
        Resolved,
        
        Unauthorized,
        
        Originated_SDACH,
        
        Settled_SDACH,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public enum WSTransactionStatus {
        
        Declined,
        
        Approved,
        
        Error,
        
        Voided,
        
        Processed,
        
        Collected,
        
        Awaiting_Capture,
        
        Awaiting_Approval,
        
        Suspended,
        
        In_Collection,
        
        In_Research,
        
        Disputed,
        
        Uncollected_NSF,
        
        Invalid__Closed_Account,
        
        Other_Check21_Returns,
        
        __NONE,
        
        Resolved,
        
        Unauthorized,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="https://ssl.selectpayment.com/PV", ConfigurationName="com.ProfitStarTransactionReporting.TransactionReportingSoap")]
    public interface TransactionReportingSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/TransactionReport", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet TransactionReport(long storeId, string storeKey, int entityId, WSDisplayFields[] wsdisplayFields, int[] locationIds, WSTransactionStatus[] wstransStatus, WSSettlementType[] wssettlementType, WSPaymentType wspaymentType, WSPaymentOrigin[] wspaymentOrigin, WSSettlementStatus[] wssettlementStatus, WSAuthResponseCode wsauthResponseCode, WSOperationType wsopType, System.DateTime beginTransDate, System.DateTime endTransDate, WSReportDateType wsdateType, string fromAmount, string toAmount);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/TransactionReport", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> TransactionReportAsync(long storeId, string storeKey, int entityId, WSDisplayFields[] wsdisplayFields, int[] locationIds, WSTransactionStatus[] wstransStatus, WSSettlementType[] wssettlementType, WSPaymentType wspaymentType, WSPaymentOrigin[] wspaymentOrigin, WSSettlementStatus[] wssettlementStatus, WSAuthResponseCode wsauthResponseCode, WSOperationType wsopType, System.DateTime beginTransDate, System.DateTime endTransDate, WSReportDateType wsdateType, string fromAmount, string toAmount);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/GetTransactionReport", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(WsTransactionDetail))]
        WSTransactionReport[] GetTransactionReport(long storeId, string storeKey, int entityId, WSDisplayFields[] wsdisplayFields, int[] locationIds, WSTransactionStatus[] wstransStatus, WSSettlementType[] wssettlementType, WSPaymentType wspaymentType, WSPaymentOrigin[] wspaymentOrigin, WSSettlementStatus[] wssettlementStatus, WSAuthResponseCode wsauthResponseCode, WSOperationType wsopType, System.DateTime beginTransDate, System.DateTime endTransDate, WSReportDateType wsdateType, string fromAmount, string toAmount);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/GetTransactionReport", ReplyAction="*")]
        System.Threading.Tasks.Task<WSTransactionReport[]> GetTransactionReportAsync(long storeId, string storeKey, int entityId, WSDisplayFields[] wsdisplayFields, int[] locationIds, WSTransactionStatus[] wstransStatus, WSSettlementType[] wssettlementType, WSPaymentType wspaymentType, WSPaymentOrigin[] wspaymentOrigin, WSSettlementStatus[] wssettlementStatus, WSAuthResponseCode wsauthResponseCode, WSOperationType wsopType, System.DateTime beginTransDate, System.DateTime endTransDate, WSReportDateType wsdateType, string fromAmount, string toAmount);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/HistoricalEventReport", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(WsTransactionDetail))]
        System.Data.DataSet HistoricalEventReport(long storeId, string storeKey, int entityId, WSDisplayFields[] wsdisplayFields, int[] locationIds, WSTransactionEvent wstransEvent, WSTransactionStatus[] wstransStatus, WSSettlementType[] wssettlementType, WSPaymentType wspaymentType, WSPaymentOrigin[] wspaymentOrigin, WSSettlementStatus[] wssettlementStatus, WSAuthResponseCode wsauthResponseCode, WSOperationType wsopType, System.DateTime beginTransDate, System.DateTime endTransDate, string fromAmount, string toAmount);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/HistoricalEventReport", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> HistoricalEventReportAsync(long storeId, string storeKey, int entityId, WSDisplayFields[] wsdisplayFields, int[] locationIds, WSTransactionEvent wstransEvent, WSTransactionStatus[] wstransStatus, WSSettlementType[] wssettlementType, WSPaymentType wspaymentType, WSPaymentOrigin[] wspaymentOrigin, WSSettlementStatus[] wssettlementStatus, WSAuthResponseCode wsauthResponseCode, WSOperationType wsopType, System.DateTime beginTransDate, System.DateTime endTransDate, string fromAmount, string toAmount);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/GetHistoricalEventReport", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(WsTransactionDetail))]
        WSEventReport[] GetHistoricalEventReport(long storeId, string storeKey, int entityId, WSDisplayFields[] wsdisplayFields, int[] locationIds, WSTransactionEvent wstransEvent, WSTransactionStatus[] wstransStatus, WSSettlementType[] wssettlementType, WSPaymentType wspaymentType, WSPaymentOrigin[] wspaymentOrigin, WSSettlementStatus[] wssettlementStatus, WSAuthResponseCode wsauthResponseCode, WSOperationType wsopType, System.DateTime beginTransDate, System.DateTime endTransDate, string fromAmount, string toAmount);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/GetHistoricalEventReport", ReplyAction="*")]
        System.Threading.Tasks.Task<WSEventReport[]> GetHistoricalEventReportAsync(long storeId, string storeKey, int entityId, WSDisplayFields[] wsdisplayFields, int[] locationIds, WSTransactionEvent wstransEvent, WSTransactionStatus[] wstransStatus, WSSettlementType[] wssettlementType, WSPaymentType wspaymentType, WSPaymentOrigin[] wspaymentOrigin, WSSettlementStatus[] wssettlementStatus, WSAuthResponseCode wsauthResponseCode, WSOperationType wsopType, System.DateTime beginTransDate, System.DateTime endTransDate, string fromAmount, string toAmount);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/GetHistoricalEventReportByReferenceNumber", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(WsTransactionDetail))]
        WsEventDetail[] GetHistoricalEventReportByReferenceNumber(long storeId, string storeKey, int entityId, string referenceNumber);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/GetHistoricalEventReportByReferenceNumber", ReplyAction="*")]
        System.Threading.Tasks.Task<WsEventDetail[]> GetHistoricalEventReportByReferenceNumberAsync(long storeId, string storeKey, int entityId, string referenceNumber);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/GetHistoricalEventWithTransactionDetailReport", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(WsTransactionDetail))]
        WSEventWithTransactionDetailReport[] GetHistoricalEventWithTransactionDetailReport(long storeId, string storeKey, int entityId, WSDisplayFields[] wsdisplayFields, int[] locationIds, WSTransactionEvent wstransEvent, WSTransactionStatus[] wstransStatus, WSSettlementType[] wssettlementType, WSPaymentType wspaymentType, WSPaymentOrigin[] wspaymentOrigin, WSSettlementStatus[] wssettlementStatus, WSAuthResponseCode wsauthResponseCode, WSOperationType wsopType, WSFaceFeeType wsfaceFeeType, System.DateTime beginTransDate, System.DateTime endTransDate, string fromAmount, string toAmount);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/GetHistoricalEventWithTransactionDetailReport", ReplyAction="*")]
        System.Threading.Tasks.Task<WSEventWithTransactionDetailReport[]> GetHistoricalEventWithTransactionDetailReportAsync(long storeId, string storeKey, int entityId, WSDisplayFields[] wsdisplayFields, int[] locationIds, WSTransactionEvent wstransEvent, WSTransactionStatus[] wstransStatus, WSSettlementType[] wssettlementType, WSPaymentType wspaymentType, WSPaymentOrigin[] wspaymentOrigin, WSSettlementStatus[] wssettlementStatus, WSAuthResponseCode wsauthResponseCode, WSOperationType wsopType, WSFaceFeeType wsfaceFeeType, System.DateTime beginTransDate, System.DateTime endTransDate, string fromAmount, string toAmount);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/GetTransactionReportWithTraceNumber", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(WsTransactionDetail))]
        WsTransactionDetailWithTraceNumber[] GetTransactionReportWithTraceNumber(long storeId, string storeKey, int entityId, int[] locationIds, System.DateTime beginTransDate, System.DateTime endTransDate);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/GetTransactionReportWithTraceNumber", ReplyAction="*")]
        System.Threading.Tasks.Task<WsTransactionDetailWithTraceNumber[]> GetTransactionReportWithTraceNumberAsync(long storeId, string storeKey, int entityId, int[] locationIds, System.DateTime beginTransDate, System.DateTime endTransDate);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/GetHistoricalEvents", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(WsTransactionDetail))]
        WSEventReport[] GetHistoricalEvents(long storeId, string storeKey, int entityId, WSDisplayFields[] wsdisplayFields, int[] locationIds, WSTransactionEvent[] wstransEvents, WSTransactionStatus[] wstransStatus, WSSettlementType[] wssettlementType, WSPaymentType wspaymentType, WSPaymentOrigin[] wspaymentOrigin, WSSettlementStatus[] wssettlementStatus, WSAuthResponseCode wsauthResponseCode, WSOperationType wsopType, System.DateTime beginTransDate, System.DateTime endTransDate, string fromAmount, string toAmount);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/GetHistoricalEvents", ReplyAction="*")]
        System.Threading.Tasks.Task<WSEventReport[]> GetHistoricalEventsAsync(long storeId, string storeKey, int entityId, WSDisplayFields[] wsdisplayFields, int[] locationIds, WSTransactionEvent[] wstransEvents, WSTransactionStatus[] wstransStatus, WSSettlementType[] wssettlementType, WSPaymentType wspaymentType, WSPaymentOrigin[] wspaymentOrigin, WSSettlementStatus[] wssettlementStatus, WSAuthResponseCode wsauthResponseCode, WSOperationType wsopType, System.DateTime beginTransDate, System.DateTime endTransDate, string fromAmount, string toAmount);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/CreditandDebitReports", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(WsTransactionDetail))]
        System.Data.DataSet CreditandDebitReports(long storeId, string storeKey, int entityId, int[] locationIds, System.DateTime beginDate, System.DateTime endDate);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/CreditandDebitReports", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> CreditandDebitReportsAsync(long storeId, string storeKey, int entityId, int[] locationIds, System.DateTime beginDate, System.DateTime endDate);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/GetCreditandDebitReports", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(WsTransactionDetail))]
        WSCreditDebitReport[] GetCreditandDebitReports(long storeId, string storeKey, int entityId, int[] locationIds, System.DateTime beginDate, System.DateTime endDate);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/GetCreditandDebitReports", ReplyAction="*")]
        System.Threading.Tasks.Task<WSCreditDebitReport[]> GetCreditandDebitReportsAsync(long storeId, string storeKey, int entityId, int[] locationIds, System.DateTime beginDate, System.DateTime endDate);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/CreditsandDebitsTransactionDetailReport", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(WsTransactionDetail))]
        WSSettlementBatch[] CreditsandDebitsTransactionDetailReport(long storeId, string storeKey, int entityId, long batchId);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/CreditsandDebitsTransactionDetailReport", ReplyAction="*")]
        System.Threading.Tasks.Task<WSSettlementBatch[]> CreditsandDebitsTransactionDetailReportAsync(long storeId, string storeKey, int entityId, long batchId);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/GetCollectionSettings", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(WsTransactionDetail))]
        WSCollectionSetting[] GetCollectionSettings(long storeId, string storeKey, int entityId);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/GetCollectionSettings", ReplyAction="*")]
        System.Threading.Tasks.Task<WSCollectionSetting[]> GetCollectionSettingsAsync(long storeId, string storeKey, int entityId);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/GetCollectionReportBuilder", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(WsTransactionDetail))]
        WSCollection[] GetCollectionReportBuilder(long storeId, string storeKey, int entityId, int[] locationIds, System.DateTime returnedBeginDate, System.DateTime returnedEndDate);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/GetCollectionReportBuilder", ReplyAction="*")]
        System.Threading.Tasks.Task<WSCollection[]> GetCollectionReportBuilderAsync(long storeId, string storeKey, int entityId, int[] locationIds, System.DateTime returnedBeginDate, System.DateTime returnedEndDate);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/GetCollectionDetails", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(WsTransactionDetail))]
        WSCollectionDetail GetCollectionDetails(long storeId, string storeKey, int entityId, long collectionId);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://ssl.selectpayment.com/PV/GetCollectionDetails", ReplyAction="*")]
        System.Threading.Tasks.Task<WSCollectionDetail> GetCollectionDetailsAsync(long storeId, string storeKey, int entityId, long collectionId);
    }
}
