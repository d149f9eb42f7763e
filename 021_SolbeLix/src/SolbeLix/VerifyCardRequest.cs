namespace SolbeLix
{
    public class VerifyCardRequest
    {
        public Credentials Credentials { get; set; }
        /// <summary>
        /// The trailing comments give the plain field each member maps to.
        /// </summary>
        public CardNumberInfo CardNumberInfo { get; set; } // string	CardNumber
        public string ExpirationDate { get; set; } // string	Expiration
        public int Amount { get; set; } // int	Amount
        public string ReferenceKey { get; set; } // string	ReferenceKey
        public string CVN { get; set; } // string	CVN
        public AVS AVS { get; set; } // string	AVS
        public string OTP { get; set; } 
        public string SignatureHash { get; set; } // string	SignatureHash
        public MerchantDetails MerchantDetails { get; set; } // MerchantDetails
        public int RetryAttemptCount { get; set; }
    }
}
