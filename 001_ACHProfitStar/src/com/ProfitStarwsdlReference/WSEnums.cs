namespace ACHProfitStar.com.ProfitStarwsdlReference {
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="WSAccountType", Namespace="https://ssl.selectpayment.com/PV")]
    public enum WSAccountType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Checking = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Savings = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Treasury_Check = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Money_Order = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Travelers_Check = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Convenience_Check = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Visa = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MasterCard = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Discover__Novus = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PrireVia = 9,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Diners__Carte_Blanche = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        enRoute = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        JCB = 12,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Bank_Card = 13,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Gift_Card = 14,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        On_Us_Card = 15,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Payroll_Card = 16,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Cashiers_Check = 17,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        __NONE = 18,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="WSBatchStatus", Namespace="https://ssl.selectpayment.com/PV")]
    public enum WSBatchStatus : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Open = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Closing = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Closed = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Orphaned = 3,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="WSFaceFeeType", Namespace="https://ssl.selectpayment.com/PV")]
    public enum WSFaceFeeType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        __None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Face = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Bill_Convenience_Face = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Custom1 = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Custom2 = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Custom3 = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NSF_Fee = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Convenience_Fee = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Late_Fee = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Bill_Convenience_Fee = 9,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="WSNotificationMethod", Namespace="https://ssl.selectpayment.com/PV")]
    public enum WSNotificationMethod : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Merchant_Notify = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Merchant_Recording = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Postcard = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Email = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Fax = 4,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="WSOperationType", Namespace="https://ssl.selectpayment.com/PV")]
    public enum WSOperationType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Sale = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Auth = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Auth_Only = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Credit = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        __NONE = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Refund = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SDCredit = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SDSale = 7,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="WSOwnerApplication", Namespace="https://ssl.selectpayment.com/PV")]
    public enum WSOwnerApplication : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Web_Service = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RDN = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RDX = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Remit_Plus = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        iPay = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Money_Center = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AutoBooks = 6,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="WSPaymentOrigin", Namespace="https://ssl.selectpayment.com/PV")]
    public enum WSPaymentOrigin : int {

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Internet = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Telephone_IVR = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Telephone_Operator = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Mailed_In = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Drop_Box = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Signature_Faxed = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Signature_Original = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Bounced_Check = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Back_Office = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Retail__POS = 9,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        __NONE = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Represented_Check = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Corporate_Trade_Exchange = 12,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="WSRecurringPaymentOrigin", Namespace="https://ssl.selectpayment.com/PV")]
    public enum WSRecurringPaymentOrigin : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Internet = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Telephone_IVR = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Telephone_Operator = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Signature_Faxed = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Signature_Original = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Corporate_Trade_Exchange = 5,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="WSSettlementStatus", Namespace="https://ssl.selectpayment.com/PV")]
    public enum WSSettlementStatus : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        No_Settlement_Needed = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        To_Be_Originated = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Originating = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Originated_Settlement_Pending = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Settling = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Settled = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Charged_Back = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        __NONE = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Originated_SDACH = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Settled_SDACH = 9,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="WSSettlementType", Namespace="https://ssl.selectpayment.com/PV")]
    public enum WSSettlementType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ACH = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Check_Image = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Card_Transfer = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 3,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="WSTransactionStatus", Namespace="https://ssl.selectpayment.com/PV")]
    public enum WSTransactionStatus : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Declined = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Approved = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Error = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Voided = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Processed = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Collected = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Awaiting_Capture = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Awaiting_Approval = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Suspended = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        In_Collection = 9,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        In_Research = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Disputed = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Uncollected_NSF = 12,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Invalid__Closed_Account = 13,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Other_Check21_Returns = 14,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        __NONE = 15,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Resolved = 16,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unauthorized = 17,
    }
}
