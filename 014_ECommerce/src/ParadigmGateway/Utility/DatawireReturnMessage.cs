/*
 * Keys for Datawire reply fields, status outcomes and log labels, numbered implicitly from 0 in
 * declaration order, so inserting or reordering a member renumbers every member after it.
 */
using System;

namespace ParadigmGateway.Utility
{
    public enum DatawireReturnMessage
    {
        /// <summary>
        /// Holds value 0, so an uninitialised DatawireReturnMessage reads as DataWireIdNotFound.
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
        /// Numeric suffixes are only names: StatusCode008 is 35 and StatusCode200 is 36, counted by
        /// position from DataWireIdNotFound at 0.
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
        Pointer
    }
}
