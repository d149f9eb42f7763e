/*
 * Plain record of totals grouped by payment mode, card issuer and transaction type, with nullable
 * double amounts and taxes.
 */
namespace WCFRetailApi.APIEntitiy
{
    using System;
    
    public class usp_totalReportDataRetail_Result
    {
        public string PaymentMode { get; set; }
        public string CardIssuer { get; set; }
        public string TransactionType { get; set; }
        public Nullable<double> AmountOfTransaction { get; set; }
        public Nullable<double> SalesTax { get; set; }
        public Nullable<double> MuncipalTax { get; set; }
        /// <summary>
        /// AdditionalAmount is the only non-nullable amount here, reading 0 rather than null when
        /// unset.
        /// </summary>
        public double AdditionalAmount { get; set; }
        public Nullable<double> Total { get; set; }
        public Nullable<double> ServiceTax { get; set; }
    }
}
