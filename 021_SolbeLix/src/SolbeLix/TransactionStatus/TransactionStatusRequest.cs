namespace SolbeLix.TransactionStatus
{
    public class TransactionStatusRequest
    {
        public Credentials Credentials { get; set; }
        /// <summary>
        /// OriginalData is mandatory and names the transaction to look up.
        /// </summary>
        public OriginalData OriginalData { get; set; } // OriginalData	31, M 
        public string InvoiceNumber { get; set; } //	30,a, O
        public int UserId { get; set; } //	20,a, O
        public string IndustryType { get; set; } //	3,a, O
        public int ReferenceId { get; set; } // 4,n, O
        public string CardType { get; set; } //	20,a, O
        public string CardIssuer { get; set; }
    }
}
