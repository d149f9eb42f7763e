/*
 * Holds one detail report row. Unlike the other detail report rows here, Amount is a nullable
 * double and the date field is named TranDatetime.
 */
using System;

namespace BatchCloseOut.Entities;

public partial class Usp_AdvanceDetailReportDataTalrivik_Result
{
    public int SystemTrace { get; set; }
    public Nullable<System.DateTime> TranDatetime { get; set; }
    public string TransactionType { get; set; }
    public string CardIssuerName { get; set; }
    public string CardNumberDigits { get; set; }
    public Nullable<double> Amount { get; set; }
}
