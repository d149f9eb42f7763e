/*
 * Row of TransactionInfo: one stored transaction with its amounts, taxes, card and customer
 * details, and the merchant, terminal and user it belongs to.
 */
namespace EMVRetail.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class TransactionInfo
    {
        public int TransactionID { get; set; }
        public int UserId { get; set; }
        public string MerchantID { get; set; }
        public string TerminalID { get; set; }
        /// <summary>
        /// The amounts and tax sums are doubles, most of them nullable, while the tax percentages
        /// and FoodTransactionAmount are decimals; code that combines them has to convert between
        /// the two types.
        /// </summary>
        public Nullable<double> TransactionAmount { get; set; }
        public Nullable<double> SalesTax { get; set; }
        public Nullable<double> MuncipalTax { get; set; }
        public Nullable<double> ServiceTax { get; set; }
        public Nullable<double> Total { get; set; }
        public string ApprovedOrDeclinedMessage { get; set; }
        public int SystemTrace { get; set; }
        public string TransactionType { get; set; }
        public string PaymentMode { get; set; }
        /// <summary>
        /// AdditionalAmount and SurchargeAmount are non-nullable doubles, so every row must carry a
        /// value for them.
        /// </summary>
        public double AdditionalAmount { get; set; }
        public Nullable<System.DateTime> TransactionDateTime { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string EMailId { get; set; }
        /// <summary>
        /// CardNumber, AccountNumber and CardExpiryDate are kept as text, so leading zeros are
        /// kept.
        /// </summary>
        public string CardNumber { get; set; }
        public Nullable<decimal> StateTaxPercent { get; set; }
        public Nullable<decimal> MunicipalTaxPercent { get; set; }
        public decimal ServiceTaxPercent { get; set; }
        public Nullable<double> NonTaxableTransAmount { get; set; }
        public string AccountNumber { get; set; }
        public string CardExpiryDate { get; set; }
        public Nullable<decimal> ReducedStateTax { get; set; }
        public decimal FoodTransactionAmount { get; set; }
        public double SurchargeAmount { get; set; }
        public string ServerId { get; set; }
        public bool IsUSissureCard { get; set; }
        public string InvoiceNumber { get; set; }
    }
}
