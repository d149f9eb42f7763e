/*
 * Holds one transaction-details row. It carries amounts and taxes, merchant contact data, credit
 * merchant and terminal ids, order and trace numbers, the response message, card data and the tip.
 */
namespace DraviVex.Entities
{
    using System;
    
    public partial class usp_Get_ixdaRaTransactionDetails_Result
    {
        public int TransactionID { get; set; }
        public string AuthCode { get; set; }
        public Nullable<double> TransactionAmount { get; set; }
        public Nullable<double> MuncipalTax { get; set; }
        public Nullable<double> ServiceTax { get; set; }
        public Nullable<double> Total { get; set; }
        /// <summary>
        /// Tax percents and TipAmount are decimal? while the other amounts are double?, so
        /// combining them needs an explicit conversion.
        /// </summary>
        public Nullable<decimal> StateTaxPercent { get; set; }
        public double AdditionalAmount { get; set; }
        public string EmailId { get; set; }
        public string PhoneNumber { get; set; }
        public string MerchantName { get; set; }
        public string LogoImagePath { get; set; }
        public int UserID { get; set; }
        public string CreditMerchantID { get; set; }
        public string CreditTerminalID { get; set; }
        public string OrderNumber { get; set; }
        /// <summary>
        /// TransactionDateTime is a string here, so date comparisons need parsing first.
        /// </summary>
        public string TransactionDateTime { get; set; }
        public string PaymentMode { get; set; }
        public string ApprovedOrDeclinedMessage { get; set; }
        public Nullable<decimal> ReducedStateTax { get; set; }
        public int SystemTrace { get; set; }
        public string IVUNumber { get; set; }
        public Nullable<double> SalesTax { get; set; }
        public string CardIssuer { get; set; }
        public string CardNumber { get; set; }
        public string ActualCardType { get; set; }
        /// <summary>
        /// Lowercase transactiontype must stay as spelled, because the property name is matched to
        /// the column.
        /// </summary>
        public string transactiontype { get; set; }
        public Nullable<decimal> TipAmount { get; set; }
        public string CardEntryMode { get; set; }
    }
}
