namespace SolbeLix
{
    public class IPDAuthorizeRequest
    {
        public Credentials Credentials { get; set; }
        /// <summary>
        /// Amount as an int up to 15 digits; TransactionAmount below holds the same value as a
        /// double.
        /// </summary>
        public int Amount { get; set; }	// 15, M
        public string CurrencyCode { get; set; }	// 3, M
        /// <summary>
        /// TranId is mandatory and names the transaction being authorized.
        /// </summary>
        public string TranId { get; set; }	// M
        public string ReferenceKey { get; set; }	// 50, O
        public string CVN { get; set; }	//20, O
        public AVS AVS { get; set; }
        public MerchantDetails MerchantDetails { get; set; }
        public string Custom1 { get; set; }	// 256, O
        public string Custom2 { get; set; }	//256, O
        /// <summary>
        /// Signature hash is optional, up to 130 characters.
        /// </summary>
        public string SignatureHash { get; set; }	//130, Optional
        public int RetryAttemptCount { get; set; } //	int	1, O
        public string InvoiceNumber { get; set; } // 30, O
        public int UserId { get; set; } // 20,a, M
        public string IndustryType { get; set; } // 3a, M
        public int ReferenceId { get; set; } //4n, O
        public string CardType { get; set; } // 20a, M
        public string CardIssuer { get; set; } //20a, M
        /// <summary>
        /// Raw card number, type and last digits travel here as flat fields instead of inside a
        /// CardNumberInfo.
        /// </summary>
        public string CardNumber { get; set; } //20a, M
        public string CardDataType { get; set; } //20a, M
        public string CardNumberLastDigit { get; set; } //20a, M
        public string MID { get; set; } // 20,a, M
        public string TID { get; set; } // 20,a, M
        public double TransactionAmount { get; set; } // 15,n, M 
        /// <summary>
        /// Marked mandatory although a bool always has a value, false by default.
        /// </summary>
        public bool AllowLotoGeneration { get; set; } // 5,a, M
    }
}
