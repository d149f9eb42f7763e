namespace PelbeTo.Utility
{
    /// <summary>
    /// Kind of follow-up transaction recorded against an authorisation (the TxnStatus value of
    /// UnadjustedServerDetail): 2 - Voided, 3 - Refunded.
    /// </summary>
    public enum RestAPITxnFor
    {
        CaptureVoid = 2,
        CaptureRefund = 3
    }
}
