using System;


namespace PelbeTo.Utility
{
    /// <summary>
    /// Signifies the Types of Data that can be Transmitted
    /// </summary>
    public enum DataType
    {
        None = 0,
        Alphabetic = 1,
        Numeric = 2,
        Alphanumeric = 3,
        Binary = 4
    }
  

    /// <summary>
    /// Signifies where the Data is Swiped or Manually Entered 
    /// </summary>
    public enum InputType
    {
        Manual = 0,
        Swiped = 1
    }

    /// <summary>
    /// Signifies the Status of Response
    /// </summary>
    public enum ResponseCode
    {
        Failure = 0,
        Success = 1,
        Expired = 2
    }


    /// <summary>
    /// Signifies the Type of Card
    /// </summary>
    public enum CardType
    {
        None = 0,
        Credit = 1,
        Debit = 2,
        EBT = 3,
    }

    /// <summary>
    /// Signifies the Payment  Method
    /// </summary>
    public enum PaymentMethod
    {
        /// <summary>
        /// No values are given, so CASH is 0 and each name takes its position; inserting or
        /// reordering members changes the number of every later one.
        /// </summary>
        CASH,
        DEBT,
        CRED,
        EBTC,
        EBTF,
        MULT,
        GIFT,
        STCR,
    }


    // Force Type Conversions to Error Out
    public enum ValueData
    {
        /// <summary>
        /// Its only member is Zero, so passing a plain 0 where a ValueData is expected compiles,
        /// while any other integer needs an explicit cast.
        /// </summary>
        Zero = 0
    }

    /// <summary>
    /// Signifies the Format in which the Data is Encoded/Decoded
    /// </summary>
    public enum FormatType
    {
        None = 0,
        BCD = 1,
        HD = 2,
        ASCII = 3,
        HB = 4
    }

    /// <summary>
    /// Signifies the Type of Length
    /// </summary>
    public enum LengthType
    {
        None = 0,
        Variable = 1,
        Fixed = 2
    }

    /// <summary>
    /// Signifies the Type of Amount to be Transmitted
    /// </summary>
    public enum AdditionalAmountType
    {
        /// <summary>
        /// These members have no explicit values and number from 0 in declaration order, so
        /// reordering them changes any stored or transmitted number.
        /// </summary>
        TP,
        CB,
        SC,
        GC,
        UN
    }

    /// <summary>
    /// Signifies the Type of Transaction
    /// </summary>
    public enum TransactyionType
    {
        /// <summary>
        /// DB is 0 and NA is 4; any value kept as a number depends on this order.
        /// </summary>
        DB,
        CR,
        VP,
        VR,
        NA
    }

    /// <summary>
    /// Signifies the Type of Report
    /// </summary>
    public enum ReportType
    {
        /// <summary>
        /// The members up to VoidFromCardDigits run 0 to 6, then ManagerReport jumps to 8, leaving
        /// 7 unnamed; ServerReport through ServerReportAmount continue from 9 to 15.
        /// </summary>
        None,
        DetailReport,
        TotalReport,
        SettlementReport,
        DigitWiseTransactions,
        RefundFromCardDigits,
        VoidFromCardDigits,
        ManagerReport = 8,
        ServerReport,
        ShiftReport,
        AdvanceTotalReport,
        AdvanceDetailReport,
        AdvanceManagerReport,
        AuthCount,
        ServerReportAmount
    }

    /// <summary>
    /// Signifies the Card Issuer
    /// </summary>
    public enum CardIssuer
    {
        None = 0,
        /// <summary>
        /// MC follows None and is 1, so Visa is 2, Elvibex 3, DCI 4 and DEBIT 5; these differ from the
        /// numbers the same names have in AllCardIssuers.
        /// </summary>
        MC ,
        Visa ,
        Elvibex,
        DCI, 
        DEBIT,
        Maestro,
        UnionPay
    }

    /// <summary>
    /// Signifies the Card Issuer
    /// </summary>
    public enum AllCardIssuers
    {
        None = 0,
        /// <summary>
        /// VI is 1 here while MC is 2, so converting between this enum and CardIssuer has to go by
        /// name, not by number.
        /// </summary>
        VI ,
        MC ,
        AX,
        DCI,
        DN,
        JCB, 
        UP,
        DEBIT
    }
    /// <summary>
    /// Signifies the Entry Mode and Authentication Type of Message
    /// </summary>
    public enum POSENtryMode_AuthType
    {
        /// <summary>
        /// Each member with an O suffix sits five places after its base mode, for example MO is 5
        /// and M is 0, as long as the order is kept.
        /// </summary>
        M, // 'Manual - No Authentication
        S, // 'Swipe with Authentication
        I, // 'ICC with Authentication
        P, // 'Proximity Payment with Authentication (EMV Contactless)
        O, // 'Swipe No Authentication
        MO,// 'Manual with Offline PIN Authentication
        SO,// 'Swipe with Offline PIN Authentication
        IO,// 'ICC with Offline PIN Authentication
        PO,// 'Proximity Payment with Offline PIN Authentication
        OO // 'Swipe No Authentication with Offline PIN Authentication
    }

    /// <summary>
    /// Specifies the type of File
    /// </summary>
    public enum FileType
    {
        INFO
    }

    /// <summary>
    /// Signifies the Type of Encoded Function to send and receive
    /// </summary>
    public enum EncodedFunction
    {
        /// <summary>
        /// The codes skip 106, 109 and 111, and 113 and 114 come after the 2xx entries in the
        /// source yet keep their own explicit values.
        /// </summary>
        Authentication = 101,
        SendTransaction = 102,
        Registration = 103,
        GetRequest = 104,
        GetResponse = 105,
        ResetPassword = 107,
        SearchMerchant = 108,
        Update = 110,
        ReportQuery = 112,
        LogOut=201,
        AuthAndCaptureAtSameTime=202,
        CaptureAllUnAdjustedTip=203,
        GlobalBin = 113,
        SystemTraceList = 114,
    }

    public enum TalriVikEncodedFunction
    {
        /// <summary>
        /// These codes start at 501, clear of every EncodedFunction value.
        /// </summary>
        OpenTicket = 501,
        CloseTicket = 502,
        AuthandCaptureatSametime = 503,
        /// <summary>
        /// A ticket sale is the auth-and-capture request (503).
        /// </summary>
        TalriVikSale = AuthandCaptureatSametime,
        TicketReferal = 504
    }

    /// <summary>
    /// Signifies the Payment Indicator
    /// </summary>
    public enum PaymentIndicator
    {
        CARD,
        CASH
    }

    public enum MasterTxnStatusType
    {
        /// <summary>
        /// Auth starts at 1, so Void is 2, Refund 3 and Capture 4, and 0 matches no status.
        /// </summary>
        Auth = 1,
        Void,
        Refund,
        Capture
    }

    public enum MessageType
    {
        None = 0,
        CreditSale = 1,
        CreditReversalRequest = 2,
        CreditRefundRequest = 3,
        CreditReversalResponse = 4,
        CreditResponse = 5,
        DebitSale = 6,
        DebitReversalRequest = 7,
        DebitrefundRequest = 8,
        DebitSaleResponse = 9,
        DebitReversalResponse = 10,
        CreditCashback = 11,
        DebitCashBack = 12,
        Cash = 13,
        ReferralSale = 14,
        CreditTORRequest = 15,
        CreditTORResponse = 16,
        DebitTORRequest = 17,
        DebitTORResponse = 18,
        CreditBillInstallment=19,
        CreditBillRecurring=20,
        CreditInitialInstallment=21,
        CreditInitialRecurring=22,
        Duplicatetransaction=23,
        CashReversalRequest = 24,
        CashRefundRequest = 25,
        DuplicateRefundorVoid = 26,
        CapturewithTicket=27,
        CashVoidRequest = 28,
        CashVoidRequestAlreadyDone = 29,
        DebitSaleCompletion = 30,
    }

    public enum RecordType
    {
        BH = 0, //BATCH HEADER
        DR = 1, //DETAILS RECORD
        MH = 2, //MERCHANT HEADER
        IH = 3, //ISSUES HEADER
        FH = 4, //FILE HEADER
        BT = 5, //BATCH TRAILER
        MT = 6, //MERCHANT TRAILER
        IT = 7, //ISSUES TRAILER
        FT = 8, //FILE TRAILER
    }

    /// <summary>
    /// Specifies the Type of Request to be sent in a DataWire Message
    /// </summary>
    public enum DataWireRequestType
    {
        /// <summary>
        /// None is declared last but explicitly set to 0, and Registration starts at 1, so
        /// Activation is 2 and TerminateSession is 7.
        /// </summary>
        Registration = 1,
        Activation,
        Ping,
        SimpleTransaction,
        InitiateSession,
        SessionTransaction,
        TerminateSession,
        None = 0
    }

    /// <summary>
    /// Specifies the Decoded Data Wire Response Messages received in an encoded Data Wire Message
    /// </summary>
    public enum DatawireReturnMessage
    {
        /// <summary>
        /// There are no explicit values, so DataWireIdNotFound is 0 and every later member's number
        /// depends on its position in this list.
        /// </summary>
        DataWireIdNotFound,
        UserAgent,
        ServiceCost,
        TransactionTime,
        PayloadMessage,
        Retry,
        TransactionCancel,
        Status,
        ReturnCode,
        Did,
        ServiceProvider,
        MaxTransactionsInPackage,
        Ok,
        ApplicationId,
        ServiceId,
        ClientRefId,
        AccessDenied,
        MerchantRegistered,
        RegistrationCancel,
        RegistrationSuccess,
        ActivationFailed,
        RegistrationFailed,
        AuthenticationError,
        StatusSuccess,
        StatusOk,
        UnreachableUrlResponse,
        InvalidBuypassId,
        StatusCodeAuthenticationError,
        StatusCodeUnknownServiceid,
        StatusCodeWrongSessionContext,
        StatusCodeAccessDenied,
        StatusCodeFailed,
        StatusCodeRetry,
        StatusCodeTimeOut,
        StatusCodeXmlError,
        StatusCodeOtherError,
        StatusCode008,
        StatusCode200,
        StatusCode201,
        StatusCode202,
        StatusCode203,
        StatusCode204,
        StatusCode205,
        StatusCode206,
        StatusCode405,
        StatusCode505,
        NoResponse,
        RequestInValid,
        RespClientId,
        URL,
        PayloadText,
        ServiceIdText,
        LabelInfo,
        LabelDebug,
        LabelError,
        TimeStamp,
        ReceiptMessage,
        ReplaceResponse,
        Pointer
    }
}
