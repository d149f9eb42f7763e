/*
 * Row type filled by Usp_AdvanceDetailReportData: one transaction's trace number, issuer, type,
 * card digits and a non-nullable double amount.
 */
namespace EMVRetail.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class Usp_AdvanceDetailReportData_Result
    {
        public int SystemTrace { get; set; }
        public string CardIssuerName { get; set; }
        public string TransactionType { get; set; }
        public string CardNumberDigits { get; set; }
        public double Amount { get; set; }
    }
}
