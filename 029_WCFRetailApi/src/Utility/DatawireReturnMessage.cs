/*
 * Enumeration of named keys with no explicit values, so each member's number is its position,
 * starting at 0 with DataWireIdNotFound. It mixes status names, status codes, field names and log
 * labels in one list, and nothing here ties a member to a text or code.
 */
namespace WCFRetailApi.Utility
{
    public enum DatawireReturnMessage
    {
        /// <summary>
        /// Because the values are implicit, inserting or reordering members shifts every later
        /// number, so any integer saved or compared elsewhere would then map to a different member.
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

        /// <summary>
        /// The digits in names like StatusCode008 and StatusCode200 are only part of the
        /// identifier: counting from 0, StatusCode008 is 35 and StatusCode200 is 36.
        /// </summary>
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

        /// <summary>
        /// Pointer is last, so adding new members after it is the only change that keeps every
        /// existing number.
        /// </summary>
        Pointer
    }
}
