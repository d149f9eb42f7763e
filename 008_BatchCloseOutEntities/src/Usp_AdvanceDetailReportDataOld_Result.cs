/*
 * Holds one detail report row per transaction, with both TransactionType and TransactionType1 as
 * strings and a non-null double Amount.
 */
using System;

namespace BatchCloseOut.Entities;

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
