namespace ACHProfitStar.com.ProfitStarPaymentValtwsdlReference {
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
