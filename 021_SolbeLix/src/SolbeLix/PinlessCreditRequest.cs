namespace SolbeLix
{
    public class PinlessCreditRequest
    {
        public Credentials Credentials { get; set; }
        public CardNumberInfo CardNumberInfo { get; set; }
        /// <summary>
        /// Amount is a mandatory int up to 15 digits; TransactionAmount is a mandatory double.
        /// </summary>
        public int Amount { get; set; }	// 15, M
        public string ExpirationDate { get; set; }	// 4, M
        public string TransType { get; set; }	//  -, M
        public string ReferenceKey { get; set; }	//50, O
        public string CurrencyCode { get; set; }	//3, M
        public string Custom1 { get; set; }  //256, O
        public string Custom2 { get; set; }  //256, O
        public string CVN { get; set; }  //20, O
        /// <summary>
        /// AVS and ExtendedData use the PinlessCredit namespace types, not the top level AVS and
        /// ExtendedData.
        /// </summary>
        public SolbeLix.PinlessCredit.PinlessCreditRequest.AVS AVS { get; set; }
        public MerchantDetails MerchantDetails { get; set; }
        public SolbeLix.PinlessCredit.PinlessCreditRequest.ExtendedData ExtendedData { get; set; }
        public string SignatureHash { get; set; }	// 130, O
        public int RetryAttemptCount { get; set; } //	int 1, O
        public string InvoiceNumber { get; set; } // 30, O
        public int UserId { get; set; } // 20,a, M
        public string IndustryType { get; set; } // 3a, M
        public int ReferenceId { get; set; } //4n, O
        public string CardType { get; set; } // 20a, M
        public string CardIssuer { get; set; } //20a, M
        public double TransactionAmount { get; set; } // 15,n, M
        /// <summary>
        /// MID is mandatory, up to 20 characters; no TID field is carried for this request.
        /// </summary>
        public string MID { get; set; } // 20,a, M
    }
}
