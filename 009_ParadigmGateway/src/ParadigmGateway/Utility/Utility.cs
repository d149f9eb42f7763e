using System;
using ParadigmGateway.TransactionBuilder;

namespace ParadigmGateway.Utility
{
    /// <summary>
    /// Members have implicit values in declaration order, so insert new ones only at the end if the
    /// numbers are stored or sent.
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

        Capkey
    }

    public enum DataType
    {
        None,
        Alphabetic,
        Numeric,
        Alphanumeric,
        Binary
    }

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
        DEBIT

    }

    public enum CardType
    {
        None,
        Credit,
        Debit,
        EBT

    }

    public enum ResponseCode
    {
        Failure = 0,
        Success = 1,
        Expired = 2
    }

    /// <summary>
    /// Explicit values, unlike the neighbouring enums, so the numbers themselves are meaningful and
    /// must not be renumbered.
    /// </summary>
    public enum EncodedFunction
    {
        CAPKeyDownload=800,
        CAPKeyDeviceDownload=810

    }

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
        Pointer
    }

    /// <summary>
    /// None is set to 0 explicitly and Registration starts at 1, so the request types run from 1 to
    /// 7.
    /// </summary>
    public enum DataWireRequestType
    {
        Registration = 1,
        Activation,
        Ping,
        SimpleTransaction,
        InitiateSession,
        SessionTransaction,
        TerminateSession,
        None = 0
    }
}
