/*
 * Holds one transaction row for lookup: ids, email, card number, date, trace, total and payment
 * mode.
 */
using System;

namespace BatchCloseOut.Entities;

public partial class UspGetTransactionDetails_Result
{
    public int TransactionID { get; set; }
    public string EMailId { get; set; }
    public string CardNumber { get; set; }
    public int UserId { get; set; }
    public Nullable<System.DateTime> TransactionDateTime { get; set; }
    public string TerminalID { get; set; }
    public int SystemTrace { get; set; }
    public Nullable<double> Total { get; set; }
    public string PaymentMode { get; set; }
    public string CustomerReferenceNumber { get; set; }
    public string Level2Tax { get; set; }
    /// <summary>
    /// IsVoidedRefunded and Level2Tax are strings, not a bool or a number, so callers must parse
    /// them or compare them as text.
    /// </summary>
    public string IsVoidedRefunded { get; set; }
}
