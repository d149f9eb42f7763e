/*
 * Holds one detail-report row: trace number, card issuer name, transaction type, card number
 * digits as a string, a non-nullable double amount and an optional time.
 */
namespace ECommerce.Entities
{
    using System;
    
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
