namespace BatchCloseOut.Entities
{
    /// <summary>
    /// Holds one ACH check entry: account type and number, check number, routing number, amount,
    /// request id and terminal. Every member is a string, the amount included, so the amount must
    /// be parsed before any arithmetic.
    /// </summary>
    public class USP_GetACHInfoTransaction_Result
    {
        public string AccType { get; set; }
        public string AccNum { get; set; }
        public string CheckNum { get; set; }
        public string RoutingNumber { get; set; }
        public string CheckAmt { get; set; }
        public string RequestID { get; set; }
        public string TerminalId { get; set; }
    }
}
