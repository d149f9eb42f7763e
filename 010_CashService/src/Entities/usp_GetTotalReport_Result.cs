/*
 * Each row holds a transaction type, a nullable count and nullable double totals for amount, state
 * tax and municipal tax.
 */
namespace CashService.Entities
{
    using System;
    
    public partial class usp_GetTotalReport_Result
    {
        public string TransactionType { get; set; }
        public Nullable<int> COUNT { get; set; }
        public Nullable<double> TOTAL { get; set; }
        public Nullable<double> STATETAX { get; set; }
        public Nullable<double> MUNICIPALTAX { get; set; }
    }
}
