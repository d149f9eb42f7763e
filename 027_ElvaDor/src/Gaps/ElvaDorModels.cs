/*
 * Data-only models with no behaviour of their own: the request and response shapes that
 * SplitPaymentRetail, BatchData and the S3 and Apple Pay operations exchange with their callers.
 * Each class holds only settable properties, so every value, amounts and status codes included, is
 * filled and checked by whoever builds or reads the object.
 */
using System.IO;
using System.Runtime.Serialization;

namespace ElvaDor
{
    /// <summary>An S3 upload/download/delete request and its result (S3BucketUpload, DeleteObjectFromS3Bucket, DownloadObjectFromS3Bucket).</summary>
    public class FileUploadRequest
    {
        /// <summary>
        /// The model does not open, read or dispose this stream, so whoever supplies it remains its
        /// owner.
        /// </summary>
        public Stream FileStream { get; set; }
        public string Filename { get; set; }
        public string Foldername { get; set; }
        public string FilePath { get; set; }
        public string Status { get; set; }
    }

    /// <summary>Result of a Clover batch request.</summary>
    public class ResponseMassage
    {
        public string Message { get; set; }
        /// <summary>
        /// A plain int with no enum or range attached, so its meaning is set only by the code that
        /// fills it, such as CloverBatchCloseOut, which returns this type.
        /// </summary>
        public int Code { get; set; }
    }

    /// <summary>Apple Pay payment data after decryption (the JSON Apple documents for EC_v1 tokens).</summary>
    public class AppleDecryptedPayment
    {
        public string ApplicationPrimaryAccountNumber { get; set; }
        public string ApplicationExpirationDate { get; set; }
        public string CurrencyCode { get; set; }
        /// <summary>
        /// A decimal, unlike the string amounts of the Payeezy models, so arithmetic needs no
        /// parsing.
        /// </summary>
        public decimal TransactionAmount { get; set; }
        public string DeviceManufacturerIdentifier { get; set; }
        public string PaymentDataType { get; set; }
        /// <summary>
        /// Null until a caller assigns it; nothing here creates the nested ApplePaymentData.
        /// </summary>
        public ApplePaymentData PaymentData { get; set; }
    }

    public class ApplePaymentData
    {
        public string OnlinePaymentCryptogram { get; set; }
        public string EciIndicator { get; set; }
    }

    /// <summary>
    /// Input of SplitPaymentRetail.SaveInTransactionOrderIdDetailsRetail, which answers with
    /// SaveOrderIdResponse.
    /// </summary>
    public class SaveOrderIdRequest
    {
        public int UserId { get; set; }
        public string OrderId { get; set; }
        public string MerchantId { get; set; }
        public string TerminalId { get; set; }
        public int Person { get; set; }
        public decimal TransactionAmount { get; set; }
    }

    public class SaveOrderIdResponse
    {
        public string OrderId { get; set; }
        public string Status { get; set; }
        public string StatusCode { get; set; }
    }

    /// <summary>
    /// Shared input of SplitPaymentInRetail and CalculateTotalInRetail; the tax figures travel with
    /// the IsTaxEnable and IsServiceTax flags, and no field is validated here.
    /// </summary>
    public class SplitPaymentRequestRetail
    {
        public int UserId { get; set; }
        public decimal TransactionAmount { get; set; }
        public decimal FoodAmount { get; set; }
        public decimal StateTax { get; set; }
        public decimal MunicipalTax { get; set; }
        public decimal ReducedStateTax { get; set; }
        public decimal ServiceTax { get; set; }
        public bool IsServiceTax { get; set; }
        public bool IsTaxEnable { get; set; }
        public string TaxType { get; set; }
        public string OrderId { get; set; }
        public int NumberOfPerson { get; set; }
        public int Person { get; set; }
        public string MerchantId { get; set; }
        public string TerminalId { get; set; }
    }

    /// <summary>
    /// Output of SplitPaymentInRetail; no rule here ties PersonAmount to TotalAmount.
    /// </summary>
    public class SplitPaymentResponseRetail
    {
        public string OrderId { get; set; }
        public decimal TotalAmount { get; set; }
        public decimal PersonAmount { get; set; }
        public string Status { get; set; }
        public string StatusCode { get; set; }
    }
}
