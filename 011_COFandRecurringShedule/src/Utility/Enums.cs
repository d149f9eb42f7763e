using System;
using System.Linq;

namespace COFandRecurringShedule.Utility
{
    /// <summary>
    /// Defines the <see cref="AdditionalAmountType" />
    /// </summary>
    public enum AdditionalAmountType
    {
        /// <summary>
        /// Defines the TP
        /// </summary>
        TP,

        /// <summary>
        /// Defines the CB
        /// </summary>
        CB,

        /// <summary>
        /// Defines the SC
        /// </summary>
        SC,

        /// <summary>
        /// Defines the GC
        /// </summary>
        GC,

        /// <summary>
        /// Defines the UN
        /// </summary>
        UN
    }

    /// <summary>
    /// Defines the <see cref="AllCardIssuers" />
    /// </summary>
    public enum AllCardIssuers
    {
        /// <summary>
        /// Defines the None
        /// </summary>
        None = 0,

        /// <summary>
        /// Defines the VI
        /// </summary>
        VI = 1,

        /// <summary>
        /// Defines the MC
        /// </summary>
        MC = 2,

        /// <summary>
        /// Defines the AX
        /// </summary>
        AX = 3,

        /// <summary>
        /// Defines the DCI
        /// </summary>
        DCI = 4,

        /// <summary>
        /// Defines the DN
        /// </summary>
        DN = 5,

        /// <summary>
        /// Defines the JCB
        /// </summary>
        JCB = 6,

        /// <summary>
        /// Defines the UP
        /// </summary>
        UP = 7,

        /// <summary>
        /// Defines the DEBIT
        /// </summary>
        DEBIT = 8
    }

    /// <summary>
    /// Defines the <see cref="CardIssuer" />
    /// </summary>
    public enum CardIssuer
    {
        /// <summary>
        /// Defines the None
        /// </summary>
        None,

        /// <summary>
        /// Defines the MC
        /// </summary>
        MC,

        /// <summary>
        /// Defines the Visa
        /// </summary>
        Visa,

        /// <summary>
        /// Defines the Elvibex
        /// </summary>
        Elvibex,

        /// <summary>
        /// Defines the DCI
        /// </summary>
        DCI,

        /// <summary>
        /// Defines the DEBIT
        /// </summary>
        DEBIT,

        /// <summary>
        /// Defines the Maestro
        /// </summary>
        Maestro,

        /// <summary>
        /// Defines the UnionPay
        /// </summary>
        UnionPay
    }

    /// <summary>
    /// Defines the <see cref="CardType" />
    /// </summary>
    public enum CardType
    {
        /// <summary>
        /// Defines the None
        /// </summary>
        None = 0,

        /// <summary>
        /// Credit is explicitly 1, so Debit is 2 and EBT is 3 by implicit increment. Inserting a
        /// member before them shifts those numbers.
        /// </summary>
        Credit = 1,

        /// <summary>
        /// Defines the Debit
        /// </summary>
        Debit,

        /// <summary>
        /// Defines the EBT
        /// </summary>
        EBT
    }

    /// <summary>
    /// Defines the <see cref="ChipTypes" />
    /// </summary>
    public enum ChipTypes
    {
        /// <summary>
        /// Defines the chip_fallback
        /// </summary>
        chip_fallback = 1,

        /// <summary>
        /// Defines the chip
        /// </summary>
        chip = 2,

        /// <summary>
        /// Defines the mag_swipe
        /// </summary>
        mag_swipe = 3,

        /// <summary>
        /// Defines the msrctls
        /// </summary>
        msrctls = 4,

        /// <summary>
        /// Defines the emvctls
        /// </summary>
        emvctls = 5
    }

    /// <summary>
    /// Defines the <see cref="DataType" />
    /// Data types as defined in Network Interface Definition document version 1.7.8.5
    /// </summary>
    public enum DataType
    {
        /// <summary>
        /// Defines the None
        /// </summary>
        None = 0,

        /// <summary>
        /// Defines the Alphabetic
        /// AN/AS (alphanumeric and space)
        /// letters from A to Z and from a to z
        /// blank
        /// ascii code 32
        /// </summary>
        Alphabetic = 1,

        /// <summary>
        /// Defines the Numeric
        ///N/0X30_39
        /// digits from 0 to 9
        /// hexadecimal value 30h thru 39h
        /// </summary>
        Numeric = 2,

        /// <summary>
        /// Defines the Alphanumeric
        ///AN/00 (alphanumeric and zero)
        /// digits from 0 to 9
        /// letters from A to Z and from a to z
        /// hexadecimal value 30h thru 39h
        /// </summary>
        Alphanumeric = 3,

        /// <summary>
        /// Defines the Binary
        ///BIN
        ///any value
        /// </summary>
        Binary = 4
    }

    /// <summary>
    /// Defines the <see cref="DataWireRequestType" />
    /// </summary>
    public enum DataWireRequestType
    {
       
        /// <summary>
        /// Defines the Registration
        /// </summary>
        Registration = 1,

        /// <summary>
        /// Defines the Activation
        /// </summary>
        Activation = 2,

        /// <summary>
        /// Defines the Ping
        /// </summary>
        Ping = 3,

        /// <summary>
        /// Defines the SimpleTransaction
        /// </summary>
        SimpleTransaction = 4,

        /// <summary>
        /// Defines the InitiateSession
        /// </summary>
        InitiateSession = 5,

        /// <summary>
        /// Defines the SessionTransaction
        /// </summary>
        SessionTransaction = 6,

        /// <summary>
        /// Defines the TerminateSession
        /// </summary>
        TerminateSession = 7,

        /// <summary>
        /// Defines the None
        /// </summary>
        None = 0
    }


    /// <summary>
    /// Defines the <see cref="DatawireReturnMessage" />
    /// </summary>
    public enum DatawireReturnMessage
    {
        /// <summary>
        /// Defines the DataWireIdNotFound
        /// </summary>
        DataWireIdNotFound,

        /// <summary>
        /// Defines the UserAgent
        /// </summary>
        UserAgent,

        /// <summary>
        /// Defines the ServiceCost
        /// </summary>
        ServiceCost,

        /// <summary>
        /// Defines the TransactionTime
        /// </summary>
        TransactionTime,

        /// <summary>
        /// Defines the PayloadMessage
        /// </summary>
        PayloadMessage,

        /// <summary>
        /// Defines the Retry
        /// </summary>
        Retry,

        /// <summary>
        /// Defines the TransactionCancel
        /// </summary>
        TransactionCancel,

        /// <summary>
        /// Defines the Status
        /// </summary>
        Status,

        /// <summary>
        /// Defines the ReturnCode
        /// </summary>
        ReturnCode,

        /// <summary>
        /// Defines the Did
        /// </summary>
        Did,

        /// <summary>
        /// Defines the ServiceProvider
        /// </summary>
        ServiceProvider,

        /// <summary>
        /// Defines the MaxTransactionsInPackage
        /// </summary>
        MaxTransactionsInPackage,

        /// <summary>
        /// Defines the Ok
        /// </summary>
        Ok,

        /// <summary>
        /// Defines the ApplicationId
        /// </summary>
        ApplicationId,

        /// <summary>
        /// Defines the ServiceId
        /// </summary>
        ServiceId,

        /// <summary>
        /// Defines the ClientRefId
        /// </summary>
        ClientRefId,

        /// <summary>
        /// Defines the AccessDenied
        /// </summary>
        AccessDenied,

        /// <summary>
        /// Defines the MerchantRegistered
        /// </summary>
        MerchantRegistered,

        /// <summary>
        /// Defines the RegistrationCancel
        /// </summary>
        RegistrationCancel,

        /// <summary>
        /// Defines the RegistrationSuccess
        /// </summary>
        RegistrationSuccess,

        /// <summary>
        /// Defines the RegistrationFailed
        /// </summary>
        RegistrationFailed,

        /// <summary>
        /// Defines the AuthenticationError
        /// </summary>
        AuthenticationError,

        /// <summary>
        /// Defines the StatusSuccess
        /// </summary>
        StatusSuccess,

        /// <summary>
        /// Defines the StatusOk
        /// </summary>
        StatusOk,

        /// <summary>
        /// Defines the UnreachableUrlResponse
        /// </summary>
        UnreachableUrlResponse,

        /// <summary>
        /// Defines the InvalidBuypassId
        /// </summary>
        InvalidBuypassId,

        /// <summary>
        /// Defines the StatusCodeAuthenticationError
        /// </summary>
        StatusCodeAuthenticationError,

        /// <summary>
        /// Defines the StatusCodeUnknownServiceid
        /// </summary>
        StatusCodeUnknownServiceid,

        /// <summary>
        /// Defines the StatusCodeWrongSessionContext
        /// </summary>
        StatusCodeWrongSessionContext,

        /// <summary>
        /// Defines the StatusCodeAccessDenied
        /// </summary>
        StatusCodeAccessDenied,

        /// <summary>
        /// Defines the StatusCodeFailed
        /// </summary>
        StatusCodeFailed,

        /// <summary>
        /// Defines the StatusCodeRetry
        /// </summary>
        StatusCodeRetry,

        /// <summary>
        /// Defines the StatusCodeTimeOut
        /// </summary>
        StatusCodeTimeOut,

        /// <summary>
        /// Defines the StatusCodeXmlError
        /// </summary>
        StatusCodeXmlError,

        /// <summary>
        /// Defines the StatusCodeOtherError
        /// </summary>
        StatusCodeOtherError,

        /// <summary>
        /// Defines the StatusCode008
        /// </summary>
        StatusCode008,

        /// <summary>
        /// Defines the StatusCode200
        /// </summary>
        StatusCode200,

        /// <summary>
        /// Defines the StatusCode201
        /// </summary>
        StatusCode201,

        /// <summary>
        /// Defines the StatusCode202
        /// </summary>
        StatusCode202,

        /// <summary>
        /// Defines the StatusCode203
        /// </summary>
        StatusCode203,

        /// <summary>
        /// Defines the StatusCode204
        /// </summary>
        StatusCode204,

        /// <summary>
        /// Defines the StatusCode205
        /// </summary>
        StatusCode205,

        /// <summary>
        /// Defines the StatusCode206
        /// </summary>
        StatusCode206,

        /// <summary>
        /// Defines the StatusCode405
        /// </summary>
        StatusCode405,

        /// <summary>
        /// Defines the StatusCode505
        /// </summary>
        StatusCode505,

        /// <summary>
        /// Defines the NoResponse
        /// </summary>
        NoResponse,

        /// <summary>
        /// Defines the RequestInValid
        /// </summary>
        RequestInValid,

        /// <summary>
        /// Defines the RespClientId
        /// </summary>
        RespClientId,

        /// <summary>
        /// Defines the URL
        /// </summary>
        URL,

        /// <summary>
        /// Defines the PayloadText
        /// </summary>
        PayloadText,

        /// <summary>
        /// Defines the ServiceIdText
        /// </summary>
        ServiceIdText,

        /// <summary>
        /// Defines the LabelInfo
        /// </summary>
        LabelInfo,

        /// <summary>
        /// Defines the LabelDebug
        /// </summary>
        LabelDebug,

        /// <summary>
        /// Defines the LabelError
        /// </summary>
        LabelError,

        /// <summary>
        /// Defines the TimeStamp
        /// </summary>
        TimeStamp,

        /// <summary>
        /// Defines the ReceiptMessage
        /// </summary>
        ReceiptMessage,

        /// <summary>
        /// Defines the ReplaceResponse
        /// </summary>
        ReplaceResponse,
        /// <summary>
        /// Defines the Pointer
        /// </summary>
        Pointer
    }

    /// <summary>
    /// Defines the <see cref="EncodedFunction" />
    /// </summary>
    public enum EncodedFunction
    {

        /// <summary>
        /// Defines the Authentication
        /// S00=101
        /// </summary>
        Authentication = 101,

        /// <summary>
        /// Defines the SendTransaction
        /// S00=102
        /// </summary>
        SendTransaction = 102,

        /// <summary>
        /// Defines the Registration
        /// S00=103
        /// </summary>
        Registration = 103,

        /// <summary>
        /// Defines the GetRequest
        /// S00=104
        /// </summary>
        GetRequest = 104,

        /// <summary>
        /// Defines the GetResponse
        /// S00=105
        /// </summary>
        GetResponse = 105,

       

        /// <summary>
        /// Defines the ResetPassword
        /// </summary>
        ResetPassword = 107,

        /// <summary>
        /// Defines the SearchMerchant
        /// </summary>
        SearchMerchant = 108,

        

        /// <summary>
        /// Defines the Update
        /// </summary>
        Update = 110,

        

        /// <summary>
        /// Defines the ReportQuery
        /// </summary>
        ReportQuery = 112,

        /// <summary>
        /// Defines the GlobalBin
        /// </summary>
        GlobalBin = 113,

        

        /// <summary>
        /// Defines the LogOut
        /// </summary>
        LogOut = 201,

        /// <summary>
        /// Values are explicit, so listing SystemTraceList after LogOut does not affect numbering.
        /// These numbers go straight onto the wire as S00 via an int cast, for example
        /// SendTransaction sends "S00=102". Changing a value changes the request the gateway
        /// receives.
        /// </summary>
        SystemTraceList = 114
    }

    /// <summary>
    /// Defines the <see cref="FileType" />
    /// </summary>
    public enum FileType
    {
        /// <summary>
        /// Defines the INFO
        /// </summary>
        INFO
    }

    /// <summary>
    /// Defines the <see cref="FormatType" />
    /// </summary>
    public enum FormatType
    {
        /// <summary>
        /// Defines the None
        /// </summary>
        None = 0,
        /// <summary>
        /// Defines the BCD
        /// </summary>
        BCD = 1,

        /// <summary>
        /// Defines the HD
        /// </summary>
        HD = 2,

        /// <summary>
        /// ASCII is 3 and HB is 4, continuing the explicit sequence after HD.
        /// </summary>
        ASCII = 3,

        HB = 4
    }

    /// <summary>
    /// Defines the <see cref="InputType" />
    /// </summary>
    public enum InputType
    {
        /// <summary>
        /// Defines the Manual
        /// </summary>
        Manual = 0,

        /// <summary>
        /// Defines the Swiped
        /// </summary>
        Swiped = 1
    }

    /// <summary>
    /// Defines the <see cref="LengthType" />
    /// </summary>
    public enum LengthType
    {
        /// <summary>
        /// Defines the None
        /// </summary>
        None = 0,

        /// <summary>
        /// Defines the Variable
        /// </summary>
        Variable = 1,

        /// <summary>
        /// Defines the Fixed
        /// </summary>
        Fixed = 2
    }

    /// <summary>
    /// Different master trasnaction statuses
    /// </summary>
    public enum MasterTxnStatusType
    {
        /// <summary>
        /// Defines the Auth
        /// </summary>
        Auth = 1,

        /// <summary>
        /// Defines the Void
        /// </summary>
        Void = 2,

        /// <summary>
        /// Defines the Refund
        /// </summary>
        Refund = 3,

        /// <summary>
        /// Defines the Capture
        /// </summary>
        Capture = 4
    }


    /// <summary>
    /// Defines the <see cref="MessageType" />
    /// </summary>
    public enum MessageType
    {
        /// <summary>
        /// Defines the None
        /// </summary>
        None = 0,

        /// <summary>
        /// Defines the CreditSale
        /// </summary>
        CreditSale = 1,

        /// <summary>
        /// Defines the CreditReversalRequest
        /// </summary>
        CreditReversalRequest,

        /// <summary>
        /// Defines the CreditRefundRequest
        /// </summary>
        CreditRefundRequest,

        /// <summary>
        /// Defines the CreditReversalResponse
        /// </summary>
        CreditReversalResponse,

        /// <summary>
        /// Defines the CreditResponse
        /// </summary>
        CreditResponse,

        /// <summary>
        /// Defines the DebitSale
        /// </summary>
        DebitSale,

        /// <summary>
        /// Defines the DebitReversalRequest
        /// </summary>
        DebitReversalRequest,

        /// <summary>
        /// Defines the DebitrefundRequest
        /// </summary>
        DebitrefundRequest,

        /// <summary>
        /// Defines the DebitSaleResponse
        /// </summary>
        DebitSaleResponse,

        /// <summary>
        /// Defines the DebitReversalResponse
        /// </summary>
        DebitReversalResponse,

        /// <summary>
        /// Defines the CreditCashback
        /// </summary>
        CreditCashback,

        /// <summary>
        /// Defines the DebitCashBack
        /// </summary>
        DebitCashBack,

        /// <summary>
        /// Defines the Cash
        /// </summary>
        Cash,

        /// <summary>
        /// Defines the ReferralSale
        /// </summary>
        ReferralSale,

        /// <summary>
        /// Defines the CreditTORRequest
        /// </summary>
        CreditTORRequest,

        /// <summary>
        /// Defines the CreditTORResponse
        /// </summary>
        CreditTORResponse,

        /// <summary>
        /// Defines the DebitTORRequest
        /// </summary>
        DebitTORRequest,

        /// <summary>
        /// Defines the DebitTORResponse
        /// </summary>
        DebitTORResponse,

        /// <summary>
        /// Defines the CreditBillInstallment
        /// </summary>
        CreditBillInstallment,

        /// <summary>
        /// Defines the CreditBillRecurring
        /// </summary>
        CreditBillRecurring,

        /// <summary>
        /// Defines the CreditInitialInstallment
        /// </summary>
        CreditInitialInstallment,

        /// <summary>
        /// Defines the CreditInitialRecurring
        /// </summary>
        CreditInitialRecurring,

        /// <summary>
        /// Defines the CashReversalRequest
        /// </summary>
        CashReversalRequest,

        /// <summary>
        /// Defines the CashRefundRequest
        /// </summary>
        CashRefundRequest,

         /// <summary>
         /// Implicitly 25, following CashRefundRequest at 24.
         /// </summary>
         DuplicateRefundorVoid,
        
        /// <summary>
        /// Implicitly 26.
        /// </summary>
        DebitSaleCompletion,

        /// <summary>
        /// The explicit 23 gives this the same value as CashReversalRequest, which is also 23.
        /// Casting 23 back, ToString and switch statements cannot tell the two apart, and ToString
        /// may return either name.
        /// </summary>
        Duplicatetransaction = 23
    }

    /// <summary>
    /// Defines the <see cref="POSENtryMode_AuthType" />
    /// </summary>
    public enum POSENtryMode_AuthType
    {
        /// <summary>
        /// Defines the M
        /// </summary>
        M,

        /// <summary>
        /// Defines the S
        /// </summary>
        S,

        /// <summary>
        /// Defines the I
        /// </summary>
        I,

        /// <summary>
        /// Defines the P
        /// </summary>
        P,

        /// <summary>
        /// Defines the O
        /// </summary>
        O,

        /// <summary>
        /// Defines the MO
        /// </summary>
        MO,

        /// <summary>
        /// Defines the SO
        /// </summary>
        SO,

        /// <summary>
        /// Defines the IO
        /// </summary>
        IO,

        /// <summary>
        /// Defines the PO
        /// </summary>
        PO,

        /// <summary>
        /// Defines the OO
        /// </summary>
        OO
    }

    /// <summary>
    /// Defines the <see cref="PaymentIndicator" />
    /// </summary>
    public enum PaymentIndicator
    {
        /// <summary>
        /// Defines the CARD
        /// </summary>
        CARD,

        /// <summary>
        /// Defines the CASH
        /// </summary>
        CASH
    }

    /// <summary>
    /// Members carry no explicit values, so CASH is 0 through STCR at 7 in declaration order.
    /// Reordering or inserting members changes any stored or compared numeric value. The names are
    /// four-letter codes, so code that uses them as strings depends on the spelling.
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
    /// Defines the <see cref="RecordType" />
    /// </summary>
    public enum RecordType
    {
        /// <summary>
        /// Defines the BH
        /// </summary>
        BH = 0,

        /// <summary>
        /// Defines the DR
        /// </summary>
        DR,

        /// <summary>
        /// Defines the MH
        /// </summary>
        MH,

        /// <summary>
        /// Defines the IH
        /// </summary>
        IH,

        /// <summary>
        /// Defines the FH
        /// </summary>
        FH,

        /// <summary>
        /// Defines the BT
        /// </summary>
        BT,

        /// <summary>
        /// Defines the MT
        /// </summary>
        MT,

        /// <summary>
        /// Defines the IT
        /// </summary>
        IT,

        /// <summary>
        /// Defines the FT
        /// </summary>
        FT
    }

    /// <summary>
    /// Defines the <see cref="ReportType" />
    /// </summary>
    public enum ReportType
    {
        /// <summary>
        /// Defines the None
        /// </summary>
        None = 0,

        /// <summary>
        /// Defines the DetailReport
        /// </summary>
        DetailReport,

        /// <summary>
        /// Defines the TotalReport
        /// </summary>
        TotalReport,

        /// <summary>
        /// Defines the SettlementReport
        /// </summary>
        SettlementReport,

        /// <summary>
        /// Defines the DigitWiseTransactions
        /// </summary>
        DigitWiseTransactions,

        /// <summary>
        /// Defines the RefundFromCardDigits
        /// </summary>
        RefundFromCardDigits,

        /// <summary>
        /// Defines the VoidFromCardDigits
        /// </summary>
        VoidFromCardDigits,

        /// <summary>
        /// Implicitly 7, after VoidFromCardDigits at 6. New report types added above this shift its
        /// value.
        /// </summary>
        AdvanceTotalReport,

        /// <summary>
        /// Implicitly 8.
        /// </summary>
        AdvanceDetailReport
    }

    /// <summary>
    /// Defines the <see cref="ResponseCode" />
    /// </summary>
    public enum ResponseCode
    {
        /// <summary>
        /// Defines the Failure
        /// </summary>
        Failure,

        /// <summary>
        /// Defines the Success
        /// </summary>
        Success,

        /// <summary>
        /// Failure is 0, which is also the default value of an unassigned ResponseCode, and Success
        /// is 1. Expired is implicitly 2, so adding a member before it changes its number.
        /// </summary>
        Expired
    }

    /// <summary>
    /// Different Types of Transaction 
    /// </summary>
    public enum TransactyionType
    {
        /// <summary>
        /// Defines the DB
        /// </summary>
        DB = 0,

        /// <summary>
        /// Defines the CR
        /// </summary>
        CR = 1,

        /// <summary>
        /// Defines the VP
        /// </summary>
        VP = 2,

        /// <summary>
        /// Defines the VR
        /// </summary>
        VR = 3,

        /// <summary>
        /// Defines the NA
        /// </summary>
        NA = 4
    }

    /// <summary>
    /// Defines the <see cref="ValueData" />
    /// </summary>
    public enum ValueData
    {
        /// <summary>
        /// Defines the Zero
        /// </summary>
        Zero = 0
    }
}
