/*
 * Declares the named integer sets used by the gateway. The report code casts stored issuer ids to
 * CardIssuer for display, and it compares card types against strings that match the CardType
 * names.
 */
using System;

namespace ParadigmGateway.Utility
{
    public enum AdditionalAmountType
    {
        TP = 0,
        CB = 1,
        SC = 2,
        GC = 3,
        UN = 4,
    }

    /// <summary>
    /// These numbers drive report text, so a stored issuer id of 5 displays as DEBIT. The values
    /// differ from AllCardIssuers, where 2 is MC rather than Visa, so an id cannot move between the
    /// two enums by number.
    /// </summary>
    public enum CardIssuer
    {
        None = 0,
        MC = 1,
        Visa = 2,
        Elvibex = 3,
        DCI = 4,
        DEBIT = 5,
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
        DEBIT = 8,
    }

    public enum CardType
    {
        None = 0,
        Credit = 1,
        Debit = 2,
        EBT = 3,
    }

    /// <summary>
    /// Members take implicit values from 0, so None is 0 and Binary is 4.
    /// </summary>
    public enum DataType
    {
        None,
        Alphabetic,
        Numeric,
        Alphanumeric,
        Binary
    }

    /// <summary>
    /// Values are implicit and follow declaration order from 0, so inserting a member shifts every
    /// later value.
    /// </summary>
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

    public enum DataWireRequestType
    {
        Registration = 1,
        Activation = 2,
        Ping = 3,
        SimpleTransaction = 4,
        InitiateSession = 5,
        SessionTransaction = 6,
        TerminateSession = 7,
        /// <summary>
        /// None is declared last but holds 0, which makes it the default value of this enum.
        /// </summary>
        None = 0,
    }
}
