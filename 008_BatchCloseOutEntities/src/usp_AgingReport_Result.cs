/*
 * Holds one row per transaction with the amount, server and acquirer reference data, entry mode,
 * and EMV card fields such as AID, TVR, TSI and a nullable PinFlag.
 */
using System;

namespace BatchCloseOut.Entities;

public partial class usp_AgingReport_Result
{
    public int TransactionID { get; set; }
    public int SystemTrace { get; set; }
    public double Amount { get; set; }
    public string ServerId { get; set; }
    public string AcquirerRefData { get; set; }
    public string PaymentMode { get; set; }
    public string CardEntryMode { get; set; }
    public string AID { get; set; }
    public string APPLabel { get; set; }
    public string IAD { get; set; }
    public string TVR { get; set; }
    public string TSI { get; set; }
    public Nullable<int> PinFlag { get; set; }
}
