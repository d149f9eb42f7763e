/*
 * Holds one card payment record with amounts, tax parts, card and authorization data, batch fields
 * and raw time strings. Amounts are nullable decimals, except CashbackAmount, which is a nullable
 * int. Several times are kept twice, once as text and once as a nullable DateTime, and nothing in
 * the class keeps each pair in step.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class CloverTransactionDetails
    {
        public int id { get; set; }
        public string PaymentId { get; set; }
        public string href { get; set; }
        public string OrderId { get; set; }
        public string Currency { get; set; }
        public string EmpId { get; set; }
        /// <summary>
        /// Total, SubTotal and the tax and tip amounts are stored separately, and no property
        /// computes Total from the others.
        /// </summary>
        public Nullable<decimal> Total { get; set; }
        public Nullable<decimal> SubTotal { get; set; }
        public Nullable<decimal> StateTax { get; set; }
        public Nullable<decimal> MuncipalTax { get; set; }
        public Nullable<decimal> Nontaxable { get; set; }
        public Nullable<int> SystemTrace { get; set; }
        public string DeviceId { get; set; }
        public string TenderId { get; set; }
        public string Labelkey { get; set; }
        public string Label { get; set; }
        public Nullable<decimal> Amount { get; set; }
        public Nullable<decimal> TipAmount { get; set; }
        public Nullable<decimal> TaxAmount { get; set; }
        /// <summary>
        /// CashbackAmount holds whole numbers only. Mixing it with the decimal amounts converts int
        /// to decimal implicitly, so Amount + CashbackAmount gives a decimal? that is null if
        /// either side is null.
        /// </summary>
        public Nullable<int> CashbackAmount { get; set; }
        /// <summary>
        /// These three times are strings, and their DateTime counterparts further down are separate
        /// properties.
        /// </summary>
        public string Createdtime { get; set; }
        public string ClientCreatedDatetime { get; set; }
        public string ModifiedTime { get; set; }
        public string CardType { get; set; }
        public string EntryType { get; set; }
        public string CardNumber { get; set; }
        public string Type { get; set; }
        public string AuthCode { get; set; }
        public string RefrenceId { get; set; }
        public string TransactionNo { get; set; }
        public string State { get; set; }
        public string MerchantID { get; set; }
        public string BatchNo { get; set; }
        public Nullable<System.DateTime> Batchdate { get; set; }
        public string Status { get; set; }
        public Nullable<int> TransactionID { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public string app_type { get; set; }
        public string TransactionType { get; set; }
        public string Clover_MerchantID { get; set; }
        public string PosEntryMode { get; set; }
        public string RefundID { get; set; }
        public string Access_Token { get; set; }
        public string Clover_TerminalID { get; set; }
        public Nullable<System.DateTime> Clover_CreatedTime { get; set; }
        public Nullable<System.DateTime> Clover_ClientCreatedDatetime { get; set; }
        public string AthNtwID { get; set; }
        public string AuthorizingNetworkName { get; set; }
        public string CvmResult { get; set; }
        public string TknType { get; set; }
        public Nullable<bool> IsCard { get; set; }
        public string Func { get; set; }
        /// <summary>
        /// issettledbatch and batchid are nullable, so an unset record reads null rather than false
        /// or 0.
        /// </summary>
        public Nullable<bool> issettledbatch { get; set; }
        public Nullable<long> batchid { get; set; }
    }
}
