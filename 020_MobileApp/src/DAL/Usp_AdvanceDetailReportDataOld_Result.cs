/*
 * Carries one row for an advanced detail report, with a second TransactionType1 column beside
 * TransactionType; Amount is a non-nullable double, while TransactionDateTime may be null.
 */
namespace MobileApp.DAL
{
    using System;
    using System.Data.Entity.Core.Objects;
    
    public partial class Usp_AdvanceDetailReportDataOld_Result
    {
        public int SystemTrace { get; set; }
        public string CardIssuerName { get; set; }
        public string TransactionType { get; set; }
        public string TransactionType1 { get; set; }
        public string CardNumberDigits { get; set; }
        public double Amount { get; set; }
        public Nullable<System.DateTime> TransactionDateTime { get; set; }
    }
}
