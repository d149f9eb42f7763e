/*
 * Holds one detail report row keyed by trace number, with card issuer, type, card digits, a
 * non-null double Amount and a nullable date.
 */
using System;

namespace BatchCloseOut.Entities;

public partial class Usp_AdvanceDetailReportDataTest_Result
{
    public int SystemTrace { get; set; }
    public string CardIssuerName { get; set; }
    public string TransactionType { get; set; }
    public string CardNumberDigits { get; set; }
    public double Amount { get; set; }
    public Nullable<System.DateTime> TransactionDateTime { get; set; }
}
