/*
 * Enumerations of codes and labels shared across the program. GenerateNAssignLotto uses
 * MessageType by comparing lower-cased member names with a response's transaction type text, so
 * renaming a member changes which transactions match.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using ElvibexCertification.Utility;

namespace ElvibexCertification.Utility
{
    /// <summary>
    /// Values start at 1, so default(ChipTypes), which is zero, matches no named member.
    /// </summary>
    public enum ChipTypes
    {
        chip_fallback = 1,
        chip = 2,
        mag_swipe = 3,
        msrctls = 4,
        emvctls = 5,
    }

    public enum EncodedCode
    {
        Amount = 1,
        DateTime = 2,
        CardNumber = 3,
    }

    /// <summary>
    /// Values run from 0 to 75 without gaps; both and Both are separate members because enum names
    /// are case-sensitive.
    /// </summary>
    public enum MessageLog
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
        StatusCode008 = 35,
        StatusCode200 = 36,
        StatusCode201 = 37,
        StatusCode202 = 38,
        StatusCode203 = 39,
        StatusCode204 = 40,
        StatusCode205 = 41,
        StatusCode206 = 42,
        StatusCode405 = 43,
        StatusCode505 = 44,
        NoResponse = 45,
        RequestInValid = 46,
        RespClientId = 47,
        URL = 48,
        PayloadText = 49,
        ServiceIdText = 50,
        LabelInfo = 51,
        LabelDebug = 52,
        LabelError = 53,
        TimeStamp = 54,
        ReceiptMessage = 55,
        ReplaceResponse = 56,
        Pointer = 57,
        Due = 58,
        Success = 59,
        Cash = 60,
        Overdue = 61,
        Paid = 62,
        Failed = 63,
        both = 64,
        sms = 65,
        email = 66,
        Refund = 67,
        Invoice = 68,
        Check = 69,
        EMV = 70,
        Redeem = 71,
        Recurring = 72,
        Both = 73,
        Approval = 74,
        Checking = 75,
    }

    /// <summary>
    /// Callers compare ToString() output, which is the member name such as "CreditReversalRequest"
    /// and not the Description text; the attributes matter only where something reads them.
    /// </summary>
    public enum MessageType
    {
        [Description("None")]
        None = 00,
        [Description("Credit Sale")]
        CreditSale = 01,
        [Description("Credit Reversal Request")]
        CreditReversalRequest = 02,
        [Description("Credit Refund Request")]
        CreditRefundRequest = 03,
    }

    /// <summary>
    /// Values are explicit and 7 is skipped, so anything that stores or casts these numbers depends
    /// on the stated values rather than on member order.
    /// </summary>
    public enum ReportType
    {
        [Description("None")]
        None = 00,
        [Description("Detail Report")]
        DetailReport = 01,
        [Description("Total Report")]
        TotalReport = 02,
        [Description("Settlement Report")]
        SettlementReport = 03,
        [Description("Digit Wise Transactions")]
        DigitWiseTransactions = 04,
        [Description("Refund From Card Digits")]
        RefundFromCardDigits = 05,
        [Description("Void From Card Digits")]
        VoidFromCardDigits = 06,
        [Description("Manager Report")]
        ManagerReport = 08,
        [Description("Server Report")]
        ServerReport = 09,
        [Description("Shift Report")]
        ShiftReport = 10,
        [Description("Advance Total Report")]
        AdvanceTotalReport = 11,
        [Description("Advance Detail Report")]
        AdvanceDetailReport = 12,
        [Description("Advance Manager Report")]
        AdvanceManagerReport = 13,
        [Description("Authorition To Capture")]
        AuthCount = 14,
        [Description("Server Amount Report")]
        ServerReportAmount = 15,

    }

    /// <summary>
    /// Failure is 0, so default(ResponseCode) is Failure.
    /// </summary>
    public enum ResponseCode
    {
        Failure = 0,
        Success = 1,
        Expired = 2,
    }

    /// <summary>
    /// Member names are lower case, and ToString() returns them as written, for example "refund".
    /// </summary>
    public enum TransactionType
    {
        cash = 0,
        emv = 1,
        invoice = 2,
        redeem = 3,
        refund = 4,
    }

    public enum ValueData
    {
        Zero = 0,
    }
}
