/*
 * Carries one row for an advanced detail report with the same six properties and types as
 * Usp_AdvanceDetailReportData_Result: a non-nullable Amount and a nullable TransactionDateTime.
 */
namespace MobileApp.DAL
{
    using System;
    using System.Data.Entity.Core.Objects;
    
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
