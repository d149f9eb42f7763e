namespace SolbeLix
{
    public class ReverseRequest
    {
        public Credentials Credentials { get; set; }
        /// <summary>
        /// OriginalData picks the transaction being reversed.
        /// </summary>
        public OriginalData OriginalData { get; set; } // OriginalData 
        public string ReferenceKey { get; set; }  //	50, O
        /// <summary>
        /// Reason is optional, up to 200 characters.
        /// </summary>
        public string Reason { get; set; }	//200, O
        public string Custom1 { get; set; }	//256, O
        public string Custom2 { get; set; }	// 256, O
        public MerchantDetails MerchantDetails { get; set; }
        public string SignatureHash { get; set; }	//130, O
        public int RetryAttemptCount { get; set; } //	int 1, O
        public string MID { get; set; } // 20,a, M
        public string TID { get; set; } // 20,a, M
        public string InvoiceNumber { get; set; } //	30,a, O
        public int UserId { get; set; } //	20,a, O
        public string IndustryType { get; set; } //	3,a, O
        public int ReferenceId { get; set; } // 4,n, O
        public string CardType { get; set; } //	20,a, O
        public string CardIssuer { get; set; }
        public string CardNumber { get; set; } //20a, M
        public string CardDataType { get; set; } //20a, M
        public string CardNumberLastDigit { get; set; } //20a, M
        /// <summary>
        /// Amount is a mandatory int and TransactionAmount a mandatory double.
        /// </summary>
        public int Amount { get; set; } // 15,n, M
        public double TransactionAmount { get; set; } // 10,n, M
    }
}
