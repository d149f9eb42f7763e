/*
 * Flat data carrier for one gift card transaction, with card, merchant and terminal identifiers,
 * amounts, tax values and their percentages, tip, balance left and trace fields. It holds values
 * only and computes no totals.
 */
using System;

namespace ECommerce.Entities
{
    public partial class usp_GiftCardTransactionInfo_Result
    {
        public int TransactionID { get; set; }
        public string CardNumber { get; set; }
        public string MerchantID { get; set; }
        public string TerminalID { get; set; }
        public Nullable<double> TransactionAmount { get; set; }
        public string TransactionType { get; set; }
        public Nullable<System.DateTime> TransactionDateTime { get; set; }
        public string GiftCardMerchantAccNumber { get; set; }
        public Nullable<double> LeftBalance { get; set; }
        public string MerchantType { get; set; }
        public Nullable<double> ServiceTax { get; set; }
        public Nullable<double> MunicipalTax { get; set; }
        public Nullable<double> SaleTax { get; set; }
        public Nullable<double> Total { get; set; }
        public string TaxCalculationType { get; set; }
        /// <summary>
        /// Tax percentages are decimal while the tax amounts above are double, so deriving one from
        /// the other needs an explicit conversion.
        /// </summary>
        public Nullable<decimal> ServiceTaxPercent { get; set; }
        public Nullable<decimal> MunicipalTaxPercent { get; set; }
        public Nullable<decimal> StateTaxPercent { get; set; }
        public string GiftCardTransactionType { get; set; }
        public Nullable<double> TipAmount { get; set; }
        public Nullable<int> ServerId { get; set; }
        public string Controlnumber { get; set; }
        public Nullable<int> UserId { get; set; }
        /// <summary>
        /// Non-nullable int that reads 0 when unset, unlike the nullable UserId above.
        /// </summary>
        public int SystemTrace { get; set; }
    }
}
