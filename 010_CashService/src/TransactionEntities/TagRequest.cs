namespace CashService.TransactionEntities
{
    /// <summary>
    /// Tag input for a transaction: Clover ID, message type, tax and total amounts, and user ID,
    /// name and system trace.
    /// </summary>
    public class TagRequest
    {
        public string CloverGeneratedId { get; set; }
        /// <summary>
        /// MessageType is a plain int rather than the MessageType enum, so any number fits here.
        /// </summary>
        public int MessageType { get; set; }
        public decimal TaxAmount { get; set; }
        public decimal TotalAmount { get; set; }
        public int UserID { get; set; }
        public string UserName { get; set; }
        public int UserSystemTrace { get; set; }
    }
}
