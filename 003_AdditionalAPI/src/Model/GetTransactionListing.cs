/*
 * Carries a transaction listing query and its answer. The request names one merchant and a date
 * range. The response wraps the rows in two levels: a profile holding a list whose entries each
 * wrap one GetTransactionListRes, so every transaction sits one object deeper in the JSON than the
 * list itself. ResponseMessage and TokenExpirestatus sit beside the profile rather than inside it.
 */
using System.Collections.Generic;

namespace AdditionalAPI.Model
{
    /// <summary>
    /// Transactions of one merchant between two dates; the dates are passed to the database as
    /// given.
    /// </summary>
    public class GetTransactionListingRequest
    {
        /// <summary>
        /// The merchant whose transactions are listed.
        /// </summary>
        public string MID { get; set; }
        public string startDate { get; set; }
        public string endDate { get; set; }
    }

    public class GetTransactionListingResponse
    {
        public GetTransactionListingProfile getTransactionListingProfile { get; set; }
        public string ResponseMessage { get; set; }
        public string TokenExpirestatus { get; set; }
    }

    public class GetTransactionListingProfile
    {
        /// <summary>
        /// One entry per transaction returned.
        /// </summary>
        public List<GetTransactionListingRes> getTransactionListingRes { get; set; }
    }

    public class GetTransactionListingRes
    {
        /// <summary>
        /// The extra wrapper puts each transaction under its own getTransactionListRes key in the
        /// JSON.
        /// </summary>
        public GetTransactionListRes getTransactionListRes { get; set; }
    }

    /// <summary>
    /// One transaction; card number and expiry are decrypted.
    /// </summary>
    public class GetTransactionListRes
    {
        public string TransactionID { get; set; }
        public string UserId { get; set; }
        /// <summary>
        /// Date and Time are separate strings; TransactionDateTime is a third, independent field.
        /// </summary>
        public string Date { get; set; }
        public string Time { get; set; }
        public string Host { get; set; }
        public string MerchantID { get; set; }
        public string TerminalID { get; set; }
        public string AuthCode { get; set; }
        /// <summary>
        /// Money fields are decimal, so values are exact and carry no floating-point rounding.
        /// </summary>
        public decimal TransactionAmount { get; set; }
        public decimal SalesTax { get; set; }
        public decimal MuncipalTax { get; set; }
        public decimal ServiceTax { get; set; }
        public decimal Total { get; set; }
        public string OrderNumber { get; set; }
        public string ApprovedOrDeclinedMessage { get; set; }
        public string IVULotoID { get; set; }
        /// <summary>
        /// The only integer identifier among the row's fields; TransactionID and the other ids are
        /// strings.
        /// </summary>
        public int SystemTrace { get; set; }
        public string TransactionType { get; set; }
        public string PaymentMode { get; set; }
        public string PosEntryPinCapabilityMode { get; set; }
        public decimal AdditionalAmount { get; set; }
        public string TransactionDateTime { get; set; }
        public string InvoiceNumber { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string EMailId { get; set; }
        public string Description { get; set; }
        public string CompanyName { get; set; }
        public string CardIssuer { get; set; }
        public string CardNumber { get; set; }
        public string CardExpiryDate { get; set; }
    }
}
