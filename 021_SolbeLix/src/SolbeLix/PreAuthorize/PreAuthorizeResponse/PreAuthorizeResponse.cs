using static SolbeLix.PreAuthorize.PreAuthorizeResponse.ExtendedData;
using static SolbeLix.PreAuthorize.PreAuthorizeResponse.CardAccountUpdater;

namespace SolbeLix.PreAuthorize.PreAuthorizeResponse
{
    /// <summary>
    /// Base class that contains attributes of the Pre-Authorization response. ResponseCode and ErrorCode attributes shows the transaction outcome.
    /// </summary>
    public class PreAuthorizeResponse
    {
        /// <summary>
        /// TransactionId of the transaction attempted. Can be stored to be used in POSReverse, POSPreAuthorizeCapture and POSRefund transactions.
        /// </summary>
        public string ApprovalCode { get; set; }
        /// <summary>
        /// This is a decimal that defaults to 0 when the response omits it, so 0 alone does not
        /// show whether an amount was approved. POSPinlessDebitResponse and
        /// POSCardlessDebitResponse carry the same field as a string.
        /// </summary>
        public decimal ApprovedAmount { get; set; }
        /// <summary>
        /// (blank for success)
        /// </summary>
        public string ResponseCode { get; set; }
        /// <summary>
        /// The network that handled the transaction, as returned. It is null when absent.
        /// </summary>
        public string Network { get; set; }
        /// <summary>
        /// A one-time password value returned with the response. It stays null when none is sent.
        /// </summary>
        public string OTP { get; set; }
        /// <summary>
        /// Results of CVN checks of credit card transactions.
        /// “M” – CVN Match
        /// “N” – CVN No Match
        /// “P” – Not Processed – Any time the CVN processing has been deferred. This includes the items noted below.
        /// “S” – Issuer indicates CVN not present.
        /// “U” – Card not certified – Issuer does not participate in CVN. Issuer is not registered with Visa to cover CVN operations.
        /// “Z” – Not supported – Merchant indicated CVN is not supported. Merchant’s acquirer does not process the response and/or does not support CVN.
        /// </summary>
        public string CVN { get; set; }
        /// <summary>
        /// Results of Address Verification service checks for credit card transactions.
        /// “X” – Exact AVS Match 9 digit zip. Address and 9 digit zip.
        /// “Y” – Exact AVS Match: Address and 5 digit zip
        /// “A” – Address match only
        /// “W” – 9 digit zip match only
        ///  “Z” – 5 digit zip match only
        /// "U" – No Match
        /// "R" – Retry (System unavailable or timed out)
        /// "E" – AVS unavailable, Error
        /// </summary>
        public string AVS { get; set; }
        /// <summary>
        /// Check ErrorCode together with ResponseCode, since either one can carry the transaction
        /// outcome.
        /// </summary>
        public string ErrorCode { get; set; }
        /// <summary>
        /// ErrorMessage of the transaction.
        /// </summary>
        public string ErrorMessage { get; set; }
        /// <summary>
        /// The transaction id to keep for follow-up calls that take a TranId, such as capture.
        /// </summary>
        public string TranId { get; set; }
        /// <summary>
        /// Local date and time as a plain string. No format is parsed or enforced here.
        /// </summary>
        public string LocalDateTime { get; set; }
        /// <summary>
        /// Token returned for the card. It is null unless one is issued.
        /// </summary>
        public string Token { get; set; }
        /// <summary>
        /// Optional block. Code must null-check it before reading CardAccountUpdater or ProductId.
        /// </summary>
        public ExtendedData ExtendedData { get; set; }
    }
    /// <summary>
    /// Base class that contains customer's updated card account
    /// </summary>
    public class ExtendedData
    {
        /// <summary>
        /// In this response this is a structured object. In PinlessDebit.ExtendedData the field of
        /// the same name is a plain string.
        /// </summary>
        public CardAccountUpdater CardAccountUpdater { get; set; }
        public string ProductId { get; set; }
    }

    /// <summary>
    /// Updated card details returned for a customer's stored card. All fields are strings and may
    /// be null.
    /// </summary>
    public class CardAccountUpdater
    {
        /// <summary>
        /// Tells what kind of card data CardNumberInfo holds, as returned.
        /// </summary>
        public string CardDataType { get; set; }
        public string CardNumberInfo { get; set; }
        /// <summary>
        /// Expiry date as a string, in whatever format the response uses.
        /// </summary>
        public string ExpiryDate { get; set; }
        public string Status { get; set; }
    }
}
