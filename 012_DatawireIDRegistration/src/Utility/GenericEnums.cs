/*
 * Declares the enums that the registration and payment code uses for card types, payment methods,
 * message and report kinds, Datawire request types and Datawire return messages. Most of them have
 * no explicit values and are numbered from zero in order of declaration. The rest set explicit
 * codes, so the integer value, not the position, is what matters when a value is stored or
 * compared.
 */
namespace DatawireIDRegistration.Utility
{
    #region Generic Enums
    /// <summary>
    /// When a CardType is created with no value it is None (0); a member of this enum is not the
    /// same value as the member of CardIssuer with a similar name.
    /// </summary>
    public enum CardType
    {
        None = 0,
        Credit = 1,
        Debit = 2,
        EBT = 3
    }

    /// <summary>
    /// The members have implicit values 0 to 7 in the order listed, so CASH is 0 and the default;
    /// inserting a member shifts every later value.
    /// </summary>
    public enum PaymentMethod
    {
        CASH,
        DEBT,
        CRED,
        EBTC,
        EBTF,
        MULT,
        GIFT,
        STCR
    }

    /// <summary>
    /// DB is 0 and NA is 4, so an unset TransactyionType reads as DB rather than NA.
    /// </summary>
    public enum TransactyionType
    {
        DB,
        CR,
        VP,
        VR,
        NA
    }

    public enum LengthType
    {
        None = 0,
        Variable = 1,
        Fixed = 2
    }

    public enum DataType
    {
        None = 0,
        Alphabetic = 1,
        Numeric = 2,
        Alphanumeric = 3,
        Binary = 4
    }

    public enum FormatType
    {
        None = 0,
        BCD = 1,
        HD = 2,
        ASCII = 3,
        HB = 4
    }

    /// <summary>
    /// This shares names with AllCardIssuers but not values: MC is 1 here and 2 there, and DEBIT is
    /// 5 here and 8 there, so casting one enum to the other through int gives the wrong member.
    /// </summary>
    public enum CardIssuer
    {
        None = 0,
        MC = 1,
        Visa = 2,
        Elvibex = 3,
        DCI = 4,
        DEBIT = 5,
        Maestro = 6
    }

    public enum PaymentIndicator
    {
        CARD,
        CASH
    }

    public enum AllCardIssuers
    {
        None = 0,
        VI = 1,
        MC = 2,
        AX = 3,
        DCI = 4,
        DN = 5,
        JCB = 6,
        UP = 7,
        DEBIT = 8
    }

    public enum AdditionalAmountType
    {
        TP, // Tip
        CB, // Cash Back
        SC, // Service Charge
        GC, // Gratutity Charge
        UN  // Unknown 
    }

    /// <summary>
    /// The values run without gaps from 0 to 25, so each request/response pair keeps its own
    /// number.
    /// </summary>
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
        CreditBillInstallment = 19,
        CreditBillRecurring = 20,
        CreditInitialInstallment = 21,
        CreditInitialRecurring = 22,
        CashReversalRequest = 23,
        CashRefundRequest = 24,
        DuplicateRefundorVoid = 25

    }

    // Currently we support below type reports.
    public enum ReportType
    {
        None = 0,
        DetailReport = 1, // With in particular date range transactions
        TotalReport = 2, // Detail Report + credit, debit & voncher totals
        SettlementReport = 3, // All totals only
        DigitWiseTransactions = 4, // Paging with survice fee 0.60
        RefundFromCardDigits = 5,
        VoidFromCardDigits = 6,
        AdvanceTotalReport = 7,
        AdvanceDetailReport = 8,
    }

    /// <summary>
    /// The ten letter codes take values 0 to 9 in order; the two-letter forms are separate members,
    /// not flags combined from the single letters.
    /// </summary>
    public enum POSENtryMode_AuthType
    {
        M,
        S,
        I,
        P,
        O,
        MO,
        SO,
        IO,
        PO,
        OO
    }

    public enum RecordType
    {
        BH,
        DR,
        MH,
        IH,
        FH,
        BT,
        MT,
        IT,
        FT
    }

    /// <summary>
    /// The numbering starts at 1 and there is no zero member, so default(ChipTypes) is 0, a value
    /// with no name.
    /// </summary>
    public enum ChipTypes
    {
        chip_fallback = 1,
        chip = 2,
        mag_swipe = 3,
        msrctls = 4,
        emvctls = 5,
    }

    public enum InputType
    {
        Manual,
        Swiped
    }

    /// <summary>
    /// Failure is 0, so an uninitialised ResponseCode reads as Failure.
    /// </summary>
    public enum ResponseCode
    {
        Failure,
        Success,
        Expired
    }

    public enum ValueData
    {
        Zero = 0
    }

    /// <summary>
    /// Members without a value continue from the previous one: SendTransaction is 102, Registration
    /// 103, GetRequest 104, GetResponse 105; LogOut is 201, then ResetPassword resets to 107 and
    /// SearchMerchant is 108; Update is 110, ReportQuery 112, GlobalBin 113, SystemTraceList 114.
    /// </summary>
    public enum EncodedFunction
    {
        Authentication = 101,
        SendTransaction,
        Registration,
        GetRequest,
        GetResponse,
        LogOut = 201,
        ResetPassword = 107,
        SearchMerchant,
        Update = 110,
        ReportQuery = 112,
        GlobalBin,
        SystemTraceList
    }

    public enum FileType
    {
        INFO = 0
    }
    #endregion

    /// <summary>
    /// None is listed last but has value 0, so it is still the default for an unset
    /// DataWireRequestType.
    /// </summary>
    public enum DataWireRequestType
    {
        Registration = 1,
        Activation = 2,
        Ping = 3,
        SimpleTransaction = 4,
        InitiateSession = 5,
        SessionTransaction = 6,
        TerminateSession = 7,
        None = 0,
    }

    /// <summary>
    /// The values run in order from 0 to 57; the number in a StatusCode member's name is not its
    /// value, e.g. StatusCode008 is 35 and StatusCode505 is 44.
    /// </summary>
    public enum DatawireReturnMessage
    {
        DataWireIdNotFound = 0,
        UserAgent = 1,
        ServiceCost = 2,
        TransactionTime = 3,
        PayloadMessage = 4,
        Retry = 5,
        TransactionCancel = 6,
        Status = 7,
        ReturnCode = 8,
        Did = 9,
        ServiceProvider = 10,
        MaxTransactionsInPackage = 11,
        Ok = 12,
        ApplicationId = 13,
        ServiceId = 14,
        ClientRefId = 15,
        AccessDenied = 16,
        MerchantRegistered = 17,
        RegistrationCancel = 18,
        RegistrationSuccess = 19,
        RegistrationFailed = 20,
        AuthenticationError = 21,
        StatusSuccess = 22,
        StatusOk = 23,
        UnreachableUrlResponse = 24,
        InvalidBuypassId = 25,
        StatusCodeAuthenticationError = 26,
        StatusCodeUnknownServiceid = 27,
        StatusCodeWrongSessionContext = 28,
        StatusCodeAccessDenied = 29,
        StatusCodeFailed = 30,
        StatusCodeRetry = 31,
        StatusCodeTimeOut = 32,
        StatusCodeXmlError = 33,
        StatusCodeOtherError = 34,
        /// <summary>
        /// Each member from here to StatusCode505 carries its meaning only in the comment beside
        /// it, so code that shows the message must supply that text itself.
        /// </summary>
        StatusCode008 = 35,//Pre-authorization transactions are not supported’
        StatusCode200 = 36,//User agent not allowed
        StatusCode201 = 37,//Merchant not available, please try again later.
        StatusCode202 = 38,//Payment canceled by the user.
        StatusCode203 = 39,//Payment failed, invalid data.
        StatusCode204 = 40,//Insufficient funds.
        StatusCode205 = 41,//Disconnected, cancelled by user.
        StatusCode206 = 42,//request expired
        StatusCode405 = 43,//Request Rejected - service cost not allowed
        StatusCode505 = 44,//Restricted account operation – not allowed
        NoResponse = 45,
        RequestInValid = 46,
        RespClientId=47,
        URL = 48,
        PayloadText = 49,
        ServiceIdText = 50,
        LabelInfo = 51,
        LabelDebug = 52,
        LabelError = 53,
        TimeStamp = 54,
        ReceiptMessage =55,
        ReplaceResponse = 56,
        Pointer = 57
    }
}
