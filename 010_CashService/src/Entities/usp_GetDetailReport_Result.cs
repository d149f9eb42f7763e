/*
 * Holds a nullable double total, an int system trace and a transaction type.
 */
namespace CashService.Entities
{
    using System;
    
    public partial class usp_GetDetailReport_Result
    {
        public Nullable<double> TotalAmount { get; set; }
        public int SystemTrace { get; set; }
        public string TransactionType { get; set; }
    }
}
