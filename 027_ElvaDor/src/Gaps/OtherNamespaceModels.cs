// Request/response models that only ParadigmGateway uses, in the namespaces its files name.
using System.Collections.Generic;

namespace PayeezyTransaction.Model
{
    /// <summary>
    /// Input of PayeezyHandleRequest.ProcessTransaction; amount is a string, so the caller decides
    /// how the figure is formatted.
    /// </summary>
    public class PayeezyRequest
    {
        /// <summary>
        /// Lower-case names such as merchant_ref are kept as written, so a serializer that uses
        /// property names emits them unchanged.
        /// </summary>
        public string merchant_ref { get; set; }
        public string transaction_type { get; set; }
        public string method { get; set; }
        public string amount { get; set; }
        public string currency_code { get; set; }
        public string MerchantId { get; set; }
        public string TerminalId { get; set; }
    }
    /// <summary>
    /// Input of ProcessPayeezyRecurringTransaction: the fields of PayeezyRequest without method.
    /// </summary>
    public class PayeezyRecurringRequest
    {
        public string merchant_ref { get; set; }
        public string transaction_type { get; set; }
        public string amount { get; set; }
        public string currency_code { get; set; }
        public string MerchantId { get; set; }
        public string TerminalId { get; set; }
    }
    /// <summary>
    /// Input of ProcessVoidRefundTransaction; it adds transaction_id and transaction_tag to the
    /// recurring fields.
    /// </summary>
    public class PayeezyRefundRequest
    {
        public string merchant_ref { get; set; }
        public string transaction_type { get; set; }
        public string transaction_id { get; set; }
        public string transaction_tag { get; set; }
        public string amount { get; set; }
        public string currency_code { get; set; }
        public string MerchantId { get; set; }
        public string TerminalId { get; set; }
    }
    /// <summary>
    /// Each of the three response types holds only a message string, while the PayeezyHandleRequest
    /// methods themselves return plain strings.
    /// </summary>
    public class PayeezyTransactionResponse { public string message { get; set; } }
    public class PayeezyRecurringTransactionResponse { public string message { get; set; } }
    public class PayeezyRefundTransactionResponse { public string message { get; set; } }
}

namespace VisaAcceptanceCloud.Model
{
    /// <summary>
    /// Input of BLaddVisaAcceptanceDetail.GetMerchantVACData, which answers with
    /// CreateMerchantProfileResponse.
    /// </summary>
    public class VisaAcceptanceCloudRequest
    {
        public string MerchantId { get; set; }
        public string TerminalId { get; set; }
    }
    public class CreateMerchantProfileResponse
    {
        public string Status { get; set; }
        public string StatusCode { get; set; }
        public string Message { get; set; }
    }
    /// <summary>
    /// Input of VACDeviceEnrollment; the same identifiers as VisaAcceptanceCloudRequest plus
    /// DeviceSerialNumber.
    /// </summary>
    public class VACDeviceEnrollmentRequest
    {
        public string MerchantId { get; set; }
        public string TerminalId { get; set; }
        public string DeviceSerialNumber { get; set; }
    }
    public class VACDeviceEnrollmentResponse
    {
        public string Status { get; set; }
        public string StatusCode { get; set; }
        public string Message { get; set; }
    }
}

namespace ACHTransactions.Entity
{
    /// <summary>Result of ProcessACHRequestNew: the processor's answer fields plus the gateway's status.</summary>
    public class ACHResponseModel
    {
        /// <summary>
        /// These three upper-case fields have the same names as ACHRequestResponseBody's, so values
        /// copy across one for one.
        /// </summary>
        public string REQUEST_ID { get; set; }
        public string AUTHORIZATION_MESSAGE { get; set; }
        public string VALIDATION_MESSAGE { get; set; }
        public string StatusCode { get; set; }
        public string Status { get; set; }
        public string Message { get; set; }
        public string TokenStatus { get; set; }
    }

    /// <summary>The processor's XML answer (&lt;RESPONSE&gt;...) read through JSON.</summary>
    public class ProcessACHRequestResponse
    {
        /// <summary>
        /// Named RESPONSE so that a JSON object with a RESPONSE member binds here; without that
        /// member the property stays null.
        /// </summary>
        public ACHRequestResponseBody RESPONSE { get; set; }
    }

    public class ACHRequestResponseBody
    {
        public string REQUEST_ID { get; set; }
        public string AUTHORIZATION_MESSAGE { get; set; }
        public string VALIDATION_MESSAGE { get; set; }
    }
}

namespace WCFRetailApi.TransactionEntities.Request_Response
{
    /// <summary>Batch inquiry: the merchant user's transactions between two dates.</summary>
    public class BatchInquiryRequest
    {
        /// <summary>
        /// GetBatchDetails uses this one value twice: as the owner the Token header is validated
        /// against, and as the user whose history is read.
        /// </summary>
        public int UserID { get; set; }
        /// <summary>
        /// Both dates are strings, which GetBatchDetails copies unchanged into
        /// TransactionHistoryRequest.
        /// </summary>
        public string FromDate { get; set; }
        public string ToDate { get; set; }
    }

    public class BatchRes
    {
        /// <summary>
        /// FillBatchTotals sets this and the two approved figures from the Transactions list.
        /// </summary>
        public int TransactionCount { get; set; }
        public int ApprovedCount { get; set; }
        public double ApprovedAmount { get; set; }
        /// <summary>
        /// Never null after GetBatchDetails: it starts as an empty list, and FillBatchTotals
        /// replaces a null lookup result with an empty one.
        /// </summary>
        public List<TransactionHistoryResponse> Transactions { get; set; }
        public string ErrorMessage { get; set; }
        /// <summary>
        /// GetBatchDetails sets this from TokenValidator.TokenExpired on every return, whether the
        /// call succeeded, was rejected or failed.
        /// </summary>
        public string TokenStatus { get; set; }
    }
}

namespace CashService.TransactionEntities
{
    /// <summary>
    /// Input of UpdateInstantFundingData; AutoHostTime is a string that is paired with the
    /// IsAutoHost flag.
    /// </summary>
    public class InstantfundingRequest
    {
        public string MerchantId { get; set; }
        public string CloverMerchantID { get; set; }
        public string TerminalId { get; set; }
        public bool IsAutoHost { get; set; }
        public string AutoHostTime { get; set; }
    }
    /// <summary>
    /// Input of UpdateInstantFundingAccountDetail: the terminal identifiers plus the card and bank
    /// fields.
    /// </summary>
    public class InstantfundingAccountDetailRequest
    {
        public string MerchantId { get; set; }
        public string CloverMerchantID { get; set; }
        public string TerminalId { get; set; }
        public string CardNumber { get; set; }
        public string CardName { get; set; }
        public string BankName { get; set; }
    }
    /// <summary>
    /// Input of GetInstantFundingTimeZone; it carries only the three identifiers.
    /// </summary>
    public class InstantFundingTimeZoneRequest
    {
        public string MerchantId { get; set; }
        public string CloverMerchantID { get; set; }
        public string TerminalId { get; set; }
    }
}

namespace MobileApp.Model
{
    public class BulkItemUploadResponse
    {
        public string Status { get; set; }
        public string Message { get; set; }
    }
}

namespace GiftCardTransaction.Model
{
    /// <summary>A gift-card request string ("S00=...&amp;S01=...") sent as JSON.</summary>
    public class Request
    {
        public string RequestValue { get; set; }
    }
}
