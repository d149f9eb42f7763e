/*
 * Shared enumerations for the gateway. They cover message and function codes, field encoding (data
 * type, length type, format), card issuers and types, payment and record kinds, report types,
 * Datawire messages and request types, and ISO 8583 bit numbers. Most members take implicit values
 * counted from zero in declaration order, so inserting a member shifts every later value. Any
 * stored or transmitted integer would then map to a different name.
 */
using System;
using ParadigmGateway.TransactionBuilder;

namespace ParadigmGateway.Utility
{
    /// <summary>
    /// Counted from None = 0, CashReversalRequest is 23, CashRefundRequest 24 and AddTips 29.
    /// </summary>
    public enum MessageType
    {
        None,
        CreditSale,
        CreditReversalRequest,
        CreditRefundRequest,
        CreditReversalResponse,
        CreditResponse,
        DebitSale,
        DebitReversalRequest,
        DebitrefundRequest,
        DebitSaleResponse,
        DebitReversalResponse,
        CreditCashback,
        DebitCashBack,
        Cash,
        ReferralSale,
        CreditTORRequest,
        CreditTORResponse,
        DebitTORRequest,
        DebitTORResponse,

        CreditBillInstallment,
        CreditBillRecurring,
        CreditInitialInstallment,
        CreditInitialRecurring,

        CashReversalRequest,
        CashRefundRequest,

        DuplicateRefundorVoid,
        DebitSaleCompletion,
        Capkey,
        CashSale,
        AddTips,
        /// <summary>
        /// This alias shares the value 23 with CashReversalRequest, so both names parse to the same
        /// value and converting 23 back to a name can give either one.
        /// </summary>
        Duplicatetransaction=CashReversalRequest
    }

    public enum DataType
    {
        None,
        Alphabetic,
        Numeric,
        Alphanumeric,
        Binary
    }

    /// <summary>
    /// Members line up differently than in CardIssuer. MC is 2 here but 1 there, so converting
    /// between the two enums by integer value gives the wrong issuer.
    /// </summary>
    public enum AllCardIssuers
    {
        None,
        VI,
        MC,
        AX,
        DCI,
        DN,
        JCB,
        UP,
        DEBIT

    }

    public enum CardIssuer
    {
        None,
        MC,
        Visa,
        Elvibex,
        DCI,
        DEBIT,
        Maestro,
        UnionPay
    }

    public enum CardType
    {
        None,
        Credit,
        Debit,
        EBT

    }

    /// <summary>
    /// The values are explicit, and Failure is 0, so an uninitialised ResponseCode reads as
    /// Failure.
    /// </summary>
    public enum ResponseCode
    {
        Failure = 0,
        Success = 1,
        Expired = 2
    }

    /// <summary>
    /// All values are explicit, so the declaration order (700 listed after 702, for example) has no
    /// effect on the numbers.
    /// </summary>
    public enum EncodedFunction
    {
        CAPKeyDownload=800,
        CAPKeyDeviceDownload=810,
        Authentication = 101,
        SendTransaction = 102,
        Registration = 103,
        GetRequest =104,
        GetResponse=105,
        ResetPassword=107,//106 -no service
        SearchMerchant=108,
        Update=110 ,//111-no service
        ReportQuery=112,
        GlobalBin = 113,
        LogOut=201,
        SystemTraceList=114,
        UpdateCardIndicator=401,
        // gift card codes (as in 019_GiftCardTransaction)
        BalanceEnquiry = 701,
        RedeemBalance = 702,
        CreditBalance = 700,
        GiftCardReport = 703,
        ResetGiftCard = 704,
        OfferBalanceEnquiry=705,
        OfferRedeem=706,
        /// <summary>
        /// These small codes share the type with the function codes but do not collide with any of
        /// them.
        /// </summary>
        Credit = 1,
        Refund = 2,
        Promotional = 3
    }

    /// <summary>
    /// This enum has no None member, so its default value of 0 is DB. The same holds for InputType
    /// (Manual), RecordType (BH), PaymentMethod (CASH), PaymentIndicator (CARD),
    /// POSENtryMode_AuthType (M) and AdditionalAmountType (TP).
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
        None,
        Variable,
        Fixed
    }

    public enum FormatType
    {
        None,
        BCD,
        HD,
        ASCII,
        HB
    }

    /// <summary>
    /// INFO is the only member, with value 0, so it is also the default.
    /// </summary>
    public enum FileType
    {
        INFO

    }

    public enum InputType
    {
        Manual,
        Swiped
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

    public enum PaymentIndicator
    {
        CARD,
        CASH
    }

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

    public enum AdditionalAmountType
    {
        TP,
        CB,
        SC,
        GC,
        UN
    }
    public enum ReportType
    {
        None,
        DetailReport,
        TotalReport,
        SettlementReport,
        DigitWiseTransactions,
        RefundFromCardDigits,
        VoidFromCardDigits,
        AdvanceTotalReport,
        AdvanceDetailReport


    }

    public enum DatawireReturnMessage
    {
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
        Pointer,
        ActivationFailed
    }

    public enum DataWireRequestType
    {
        /// <summary>
        /// Registration starts at 1 and the members after it continue from there: Activation is 2
        /// and TerminateSession is 7. None is declared last but is 0, so it is the default.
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
    /// ISO 8583 bit numbers of the elements that get a dedicated formatter.
    /// </summary>
    public enum BitmapNumber
    {
        /// <summary>
        /// Each value is the bit position itself, so casting 55 gives ISOICCData. A bit position
        /// not listed here, such as 3, is not a defined member.
        /// </summary>
        PrimaryAccountNumber = 2,
        TransactionAmount = 4,
        TrackData = 35,
        AmountsAdditional = 54,
        ISOICCData = 55,
        MerchantLocation = 59,
        eMVData = 61
    }
}
