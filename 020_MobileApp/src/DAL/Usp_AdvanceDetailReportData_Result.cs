/*
 * Carries one row for the advanced detail report: trace number, card issuer, transaction type,
 * card number digits, a non-nullable double Amount and an optional timestamp.
 */
namespace MobileApp.DAL
{
    using System;
    using System.Data.Entity.Core.Objects;
    
    public partial class Usp_AdvanceDetailReportData_Result
    {
        public int SystemTrace { get; set; }
        public string CardIssuerName { get; set; }
        public string TransactionType { get; set; }
        public string CardNumberDigits { get; set; }
        public double Amount { get; set; }
        public Nullable<System.DateTime> TransactionDateTime { get; set; }
    }
}
