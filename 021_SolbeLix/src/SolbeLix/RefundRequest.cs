namespace SolbeLix
{
    public class RefundRequest
    {
        public Credentials Credentials { get; set; }
        /// <summary>
        /// TranId of the transaction being refunded is mandatory, up to 31 characters.
        /// </summary>
        public string TranId { get; set; } // 31, M
        /// <summary>
        /// Amount is optional here; MID and TID are mandatory.
        /// </summary>
        public int Amount { get; set; } // 15, O
        public string ExpirationDate { get; set; } //	4, O
        public string ReferenceKey { get; set; } //50, O
        public string Custom1 { get; set; } //256, O
        public string Custom2 { get; set; } //256, O
        public MerchantDetails MerchantDetails { get; set; }
        public ExtendedData ExtendedData { get; set; }
        public string SignatureHash { get; set; }	//130, O
        public int RetryAttemptCount { get; set; } //	int 1, O
        public string MID { get; set; } // 20,a, M
        public string TID { get; set; } // 20,a, M
        public double TransactionAmount { get; set; } // 10,n, O
        public string InvoiceNumber { get; set; } //	30,a, O
		public int UserId { get; set; } //	20,a, O
		public string IndustryType { get; set; } //	3,a, O
		public int ReferenceId { get; set; } // 4,n, O
		public string CardType { get; set; } //	20,a, O
		public string CardIssuer { get; set; }
        /// <summary>
        /// Card number fields are marked mandatory even on a refund.
        /// </summary>
        public string CardNumber { get; set; } //20a, M
        public string CardDataType { get; set; } //20a, M
        public string CardNumberLastDigit { get; set; } //20a, M
    }
}
