/*
 * Flat data class for one request/response record: the raw request and response text, card, amount
 * and status fields, processor codes, user and invoice details, and a TotalCount. Nearly every
 * field is a string, so amounts, codes and statuses arrive as text, and any numeric use needs
 * parsing by the caller.
 */
namespace MobileApp.DAL
{
    using System;
    
    public class SP_GetTortaNorRequestResponseData_Result
    {
        public int Id { get; set; }
        public string RequestData { get; set; }
        public string ResponseData { get; set; }
        public string FunctionName { get; set; }
        public string CardNumber { get; set; }
        public string Amount { get; set; }
        public string Status { get; set; }
        public Nullable<System.DateTime> CreationDate { get; set; }
        public string ResponseCode { get; set; }
        public string MerchantId { get; set; }
        public string UserName { get; set; }
        public string CardDataType { get; set; }
        public string TranId { get; set; }
        public string ApprovalCode { get; set; }
        public string Network { get; set; }
        public string ErrorMessage { get; set; }
        public string CardNumberLastDigit { get; set; }
        public string AccuResponseCode { get; set; }
        public string InvoiceNumber { get; set; }
        public Nullable<int> UserID { get; set; }
        public string IndustryType { get; set; }
        public string TransactionStatus { get; set; }
        /// <summary>
        /// ReferenceId is a plain int, so a new instance starts at 0, unlike the nullable UserID
        /// and TotalCount.
        /// </summary>
        public int ReferenceId { get; set; }
        public string Flag { get; set; }
        public Nullable<int> TotalCount { get; set; }
    }
}
