using System;
using System.Reflection;
using MobileApp.DAL;
using System.IO.Compression;

namespace MobileApp.Utility
{
    #region Enums
    /// <summary>
    /// This enum used for to divide the refund type
    /// </summary>
    public enum MessageType
    {
        /// <summary>
        /// The numbers have gaps, so values are kept explicitly and must not be renumbered.
        /// </summary>
        None = 0,
        CreditSale = 1,
        CreditReversalRequest = 2,
        CreditRefundRequest = 3,
        CashRefundRequest = 4,
        DebitrefundRequest = 5,
        Cash = 13,
        CashAmountRefund = 24,
        CashAmountRestaurantRefund = 25
    }

    /// <summary>
    /// This enum used for to divide the report type while creating report
    /// </summary>
    public enum ReportType
    {
        /// <summary>
        /// Values start at 1, so a default of 0 matches no report type.
        /// </summary>
        Detail = 1,
        FromToDateDetail = 2,
        TotalReport = 3
    }

    /// <summary>
    /// This enum for message log entry on request send to host
    /// </summary>
    public enum MessageLog
    {
        /// <summary>
        /// Each member has a fixed number, so these may be stored or compared as integers and must
        /// not be renumbered.
        /// </summary>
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
        /// The member names hold status codes while the values are just positions in this enum, so
        /// StatusCode008 equals 35, not 8.
        /// </summary>
        StatusCode008 = 35, //Data error
        StatusCode200 = 36, //Declined
        StatusCode201 = 37, //Approved
        StatusCode202 = 38, //Card error
        StatusCode203 = 39, //Running error
        StatusCode204 = 40, //Comunication error
        StatusCode205 = 41, // Signal error
        StatusCode206 = 42, //Not supported error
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
        Canceled = 59,
        Success = 60,
        Cash = 61,
        /// <summary>
        /// Names that differ only in case, such as both and Both, are separate members with
        /// different values.
        /// </summary>
        athmovil = 62,
        ath = 63,
        Overdue = 64,
        Paid = 65,
        Failed = 66,
        both = 67,
        sms = 68,
        email = 69,
        Refund = 70,
        Invoice = 71,
        Check = 72,
        /// <summary>
        /// Check and Cheque are separate members with different values.
        /// </summary>
        Cheque = 73,
        MRDC = 74,
        EMV = 75,
        Redeem = 76,
        Recurring = 77,
        Both = 78,
        Approval = 79,
        Checking = 80,
        Voided = 81,
        Void = 82,
        Whatsapp = 83,
        WT = 84,
        WE = 85,
        ET = 86,
        WET = 87,
        PartiallyPaid = 88,
        Scheduled = 89,
        Refunded = 90,
        Authorized = 91
    }

    /// <summary>
    /// This enum used is used to get name of the fields by length of the emv fields
    /// </summary>
    public enum TagLengthWithName
    {
        /// <summary>
        /// The name is the EMV tag after the underscore and the value is its data length in bytes,
        /// for example _9F02 gives tag 9F02 with 6 bytes.
        /// </summary>
        _57 = 13,     // Track 2 equivalent data 
        _82 = 2,      // Interchange profile
        _95 = 5,      // Terminal verification results
        _9A = 3,      // Transaction date
        _9C = 1,      // Transaction type
        _5F24 = 3,   // Application expiration date
        _5F2A = 2,   // Transaction currency code
        _5F34 = 1,   // Application PAN sequence number
        _9F02 = 6,   // Amount, authorized (numeric)
        _9F03 = 6,   // Amount, other (numeric)
        _9F09 = 2,   // Application version number(terminal)
        _9F1A = 2,   // Terminal country code
        _9F1E = 8,   // Interface serial number
        _9F26 = 8,   // Application cryptogram
        _9F27 = 1,   // Cryptogram information data
        _9F33 = 3,   // Terminal capabilities
        _9F34 = 3,   // CVM results
        _9F35 = 1,  //Terminal type
        _9F36 = 2,  //Application transaction counter (ATC)
        _9F37 = 4,  //Unpredictable number
        _9F39 = 1,  //Point-of-service (POS) entry
        _9F41 = 4,  //Transaction sequence counter
        _84 = 7,    //Dedicated file (DF) name
        _9F10 = 18, //Issuer application data
        /// <summary>
        /// A length of 0 is set here for this tag and for _9F53.
        /// </summary>
        _9F6E = 0,  //Form factor indicator
        _9F07 = 2, //Application usage control
        _9F06 = 16, //Application identifier (AID) - terminal
        _4F = 16, //Application identifier (AID) – card / Application PAN
        _9F0D = 5, //Issuer action code - online
        _9F0F = 5,//Issuer action code - denial
        _9F12 = 16,//Application preferred name
        _9F53 = 0,//Transaction category code
        _9F0E = 5, //Issuer action code – default
        _9F6B = 13//Track 2 data
    }

    /// <summary>
    /// This enum contain different roles used for user acces
    /// </summary>
    public enum UserRole
    {
        /// <summary>
        /// The value 4 is not used, so role ids jump from Manager at 3 to Owner at 5.
        /// </summary>
        Admin = 1,
        Employee = 2,
        Manager = 3,
        Owner = 5,
        Cashier = 6,
        Waiter = 7
    }

    /// <summary>
    /// This enum containes type of the payments
    /// </summary>
    public enum TransactionType
    {
        /// <summary>
        /// Values start at 0, so an unset TransactionType reads as cash.
        /// </summary>
        cash = 0,
        emv = 1,
        invoice =2,
        redeem = 3,
        refund = 4
    }

    /// <summary>
    /// This enum contains different type of the payments
    /// </summary>
    public enum AllowedPayment
    {
        ACH = 1,
        CardTransaction = 2,
        ApplePay = 3,
        GooglePay=4,
        SamsungPay = 5,
        Wallet = 6,
        GiftCardPay = 7,
        ATHMovil = 8,
    }
    /// <summary>
    /// This enum containes denominations for bills
    /// </summary>
    public enum DenominationBill
    {
        /// <summary>
        /// Bill values are whole dollars, so dollar_Twenty equals 20.
        /// </summary>
        dollar_Hundred = 100,
        dollar_Fifty = 50,
        dollar_Twenty = 20,
        dollar_Ten = 10,
        dollar_Five = 5,
        dollar_Two = 2,
        dollar_One = 1
    }

    /// <summary>
    /// This enum containes denominations for coins
    /// </summary>
    public enum DenominationCoin
    {
        /// <summary>
        /// Coin values are in cents, so coin_TwentyFive equals 25 and coin_Fifty equals 50, the
        /// same number as dollar_Fifty.
        /// </summary>
        coin_TwentyFive = 25,
        coin_Fifty = 50,
        coin_One = 1,
        coin_Five = 5,
        coin_Ten = 10
    }

    /// <summary>
    /// This enum containes encoded code to generate QR Code
    /// </summary>
    public enum EncodedCode
    {
        /// <summary>
        /// These numbers identify each field in the QR encoding, so changing one changes how codes
        /// are built and read.
        /// </summary>
        Amount = 1,
        DateTime = 2,
        CardNumber = 3,
        FilterId = 4
    }
    #endregion
    /// <summary>
    /// Codes of the payment methods an invoice allows (InvoiceRequest.AllowedPaymentMethod).
    /// </summary>
    public enum AppAllowedPaymentmethod
    {
        ACH = 1,
        CardTransaction = 2,
        ApplePay = 3,
        GooglePay = 4,
        SamsungPay = 5,
        WalletPay = 6,
        GiftCard = 7
    }
    /// <summary>
    /// The same codes under the names the recurring-invoice code uses.
    /// </summary>
    public enum PaymentMethods
    {
        ACH = 1,
        Card = 2,
        ApplePay = 3,
        GooglePay = 4,
        SamsungPay = 5,
        WalletPay = 6,
        GiftCardPay = 7
    }
}
