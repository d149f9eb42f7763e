/*
 * Enumerations used to classify records, transactions, cards, messages, payment methods, reports,
 * field formats and service return messages. Most take default numbering from zero in declaration
 * order, so inserting or reordering members shifts the integer behind later members and any stored
 * or cast value. DataWireRequestType and EncodedFunction pin explicit numbers instead.
 */
namespace ParadigmGateway.Utility
{
    /// <summary>
    /// Members are numbered 0 through 8 in order, with BH as 0 and FT as 8.
    /// </summary>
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
    /// Holds 23 members in one zero-based sequence, so Credit is 0 and JustCashback is 22; Yes and
    /// No share this numbering.
    /// </summary>
    public enum TransactionType
    {
        Credit, Debit, Refund, Promo, Promotion, InStore, InRefund, InPromo,Redeem,Load,Yes,No,
        CreditSale, CreditReversal, CreditReturn, CreditCashBack, CreditVoid,
        EBTSale, EBTReversal, EBTReturn, EBTCashBack, EBTVoid, JustCashback
    }

    /// <summary>
    /// A separate enum from TransactionType, running from DB as 0 to NA as 4.
    /// </summary>
    public enum TransactyionType
    {
        DB, CR, VP, VR, NA
    }

    public enum DataType
    {
        None, Alphabetic, Numeric, Alphanumeric, Binary
    }

    public enum LengthType
    {
        None, Variable, Fixed
    }

    public enum FormatType
    {
        None, BCD, HD, ASCII, HB
    }

    public enum CardType
    {
        None,
        Credit,
        Debit,
        EBT
    }

    public enum InputType
    {
        Manual,
        Swiped
    }

    public enum AdditionalAmountType
    {
        TP, CB, SC, GC, UN
    }

    /// <summary>
    /// None is 0 and the message kinds follow from 1, so DuplicateRefundorVoid is 25.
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
        DuplicateRefundorVoid
    }

    public enum PaymentIndicator
    {
        CARD, CASH
    }

    public enum CardIssuer
    {
        None, MC, Visa, Elvibex, DCI, DEBIT, Maestro
    }

    public enum AllCardIssuers
    {
        None, VI, MC, AX, DCI, DN, JCB, UP, DEBIT
    }

    /// <summary>
    /// Failure is 0, so an unassigned ResponseCode reads as Failure.
    /// </summary>
    public enum ResponseCode
    {
        Failure, Success, Expired
    }

    public enum PaymentMethod
    {
        CASH, DEBT, CRED, EBTC, EBTF, MULT, GIFT, STCR
    }

    public enum ReportType
    {
        None, DetailReport, TotalReport, SettlementReport, DigitWiseTransactions, RefundFromCardDigits, VoidFromCardDigits,
        AdvanceTotalReport, AdvanceDetailReport
    }

    /// <summary>
    /// Registration is pinned to 1 and the next members count up from it, giving Activation 2
    /// through TerminateSession 7. None is explicitly 0, so it is the default value despite being
    /// declared last.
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
    /// <summary>
    /// Every member carries an explicit code: 700 to 706, values from 101 to 112 with gaps, 201,
    /// and 1 to 3. No member equals 0.
    /// </summary>
    public enum EncodedFunction
    {
        BalanceEnquiry = 701,
        RedeemBalance = 702,
        CreditBalance = 700,
        GiftCardReport = 703,
        ResetGiftCard = 704,
        OfferBalanceEnquiry=705,
        OfferRedeem=706,
        Authentication = 101,
        SendTransaction = 102,
        Registration = 103,
        GetRequest = 104,
        GetResponse = 105,
        ResetPassword = 107,
        SearchMerchant = 108,
        Update = 110,
        ReportQuery = 112,
        Credit = 1,
        Refund = 2,
        Promotional = 3,
        LogOut = 201
    }

    /// <summary>
    /// Implicit values start at 0 with DataWireIdNotFound, and the blank line before
    /// InvalidBuypassId does not restart the numbering.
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
    /// MerchantCategory runs from Tap as 0 to External as 3.
    /// </summary>
    public enum MerchantCategory { Tap, Restaurant, Belviria, External }
    public enum FileType { INFO }
    public enum ValueData { Zero }

    /// <summary>
    /// Ten members numbered 0 to 9, from M to OO.
    /// </summary>
    public enum POSENtryMode_AuthType
    {
        M, S, I, P, O, MO, SO, IO, PO, OO
    }
}
