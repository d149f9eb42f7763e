/*
 * Holds one adjustment line tied to a batch through BatchID and BatchDate, with merchant, store,
 * bank account, card and chargeback references. Only Id, BatchID and BatchDate are non-nullable,
 * so those three hold zero or DateTime.MinValue when unset while every other field can be null.
 * The sign of the adjustment is kept as a string in its own property, apart from the decimal
 * amount.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class BatchAdjustmentDetail
    {
        public int Id { get; set; }
        /// <summary>
        /// BatchID is a long, unlike the int Id key.
        /// </summary>
        public long BatchID { get; set; }
        public DateTime BatchDate { get; set; }
        public string MerchantID { get; set; }
        public string StoreNumber { get; set; }
        public string ExternalID { get; set; }
        public Nullable<System.DateTime> FundedDate { get; set; }
        public Nullable<System.DateTime> ProcessedDate { get; set; }
        public string CurrencyCode { get; set; }
        public string DDANumber { get; set; }
        public string ABANumber { get; set; }
        public Nullable<System.DateTime> AdjustmentDate { get; set; }
        public string CardType { get; set; }
        public string AdjustmentCode { get; set; }
        public string AdjustmentDescription { get; set; }
        public string AdjustmentAmountSign { get; set; }
        public Nullable<decimal> AdjustmentAmount { get; set; }
        public string AdjustmentType { get; set; }
        /// <summary>
        /// InvoiceDate is a string rather than a DateTime, so no date parsing or checking happens
        /// here.
        /// </summary>
        public string InvoiceDate { get; set; }
        public string AdjustmentInvoiceNumber { get; set; }
        public string Source_BatchNumber { get; set; }
        public string CardNumber { get; set; }
        public string ChargebackCode { get; set; }
        public string CaseNumber { get; set; }
        public string BankReferenceNumber { get; set; }
        public string SDSReferenceNumber { get; set; }
        public string SpecialReference1 { get; set; }
        public string NewAdjustmentDescription { get; set; }
        public Nullable<int> TransactionCount { get; set; }
        /// <summary>
        /// Rate is stored as text, while UnitAmount is a nullable decimal.
        /// </summary>
        public string Rate { get; set; }
        public Nullable<decimal> UnitAmount { get; set; }
        public Nullable<System.DateTime> SubmitDate { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public string AirlineTicketNumber { get; set; }
    }
}
