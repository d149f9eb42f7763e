/*
 * Holds one detail-report row: trace, issuer name, two transaction type strings, card number
 * digits as text, a double amount and an optional time. TransactionType1 is the one member not
 * found on the other two report row classes.
 */
namespace ECommerce.Entities
{
    using System;
    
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
