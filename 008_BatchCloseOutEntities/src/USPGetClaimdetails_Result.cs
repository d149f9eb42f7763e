/*
 * Holds one transaction row joined with its claim data: the claim text and description, a document
 * path, whether it is a claim, and when and how much credit was issued.
 */
using System;

namespace BatchCloseOut.Entities;

public partial class USPGetClaimdetails_Result
{
    public int TransactionID { get; set; }
    public int UserID { get; set; }
    public string MerchantID { get; set; }
    public string TerminalID { get; set; }
    public Nullable<double> Total { get; set; }
    public string TransactionType { get; set; }
    public string ApprovedOrDeclinedMessage { get; set; }
    public Nullable<System.DateTime> TransactionDateTime { get; set; }
    public string ElvibexTranscionId { get; set; }
    public string FullClaimDetail { get; set; }
    public string FullClaimDescription { get; set; }
    public string TransactionClaimDocPath { get; set; }
    public Nullable<bool> IsClaim { get; set; }
    public Nullable<System.DateTime> DateCreditIssued { get; set; }
    /// <summary>
    /// This is a nullable decimal, while Total is a nullable double, so comparing the two amounts
    /// needs a conversion.
    /// </summary>
    public Nullable<decimal> ChargeBackAmount { get; set; }
    public string ResonForPartialCredit { get; set; }
    public bool IsRefunded { get; set; }
}
