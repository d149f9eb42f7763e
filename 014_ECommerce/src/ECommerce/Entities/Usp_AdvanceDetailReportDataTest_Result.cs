/*
 * Holds one detail-report row with the same six members as Usp_AdvanceDetailReportData_Result, but
 * as a separate type it does not convert to it.
 */
namespace ECommerce.Entities
{
    using System;
    
    public partial class Usp_AdvanceDetailReportDataTest_Result
    {
        public int SystemTrace { get; set; }
        public string CardIssuerName { get; set; }
        public string TransactionType { get; set; }
        public string CardNumberDigits { get; set; }
        public double Amount { get; set; }
        public Nullable<System.DateTime> TransactionDateTime { get; set; }
    }
}
