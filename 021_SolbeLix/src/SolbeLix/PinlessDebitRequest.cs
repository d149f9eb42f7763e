namespace SolbeLix
{
    public class PinlessDebitRequest
    {
        public Credentials Credentials { get; set; }
        public string ReferenceKey { get; set; }	//50, O
        public CardNumberInfo CardNumberInfo { get; set; }
        public int Amount { get; set; }	//15, M
        public string ExpirationDate { get; set; }	//4, M
        public string TransType { get; set; }	//-, M
        public string CurrencyCode { get; set; }	//3, M
        public string CVN { get; set; }	//20, O
        public AVS AVS { get; set; }
        public string OTP { get; set; }
        public MerchantDetails MerchantDetails { get; set; }
        public string Custom1 { get; set; }	// 256, O
        public string Custom2 { get; set; }	//256, O
        /// <summary>
        /// ExtendedData uses the PinlessDebit namespace type.
        /// </summary>
        public SolbeLix.PinlessDebit.ExtendedData ExtendedData { get; set; }
        public string SignatureHash { get; set; }	//130, O
        /// <summary>
        /// Retry count is mandatory here, a single digit.
        /// </summary>
        public int RetryAttemptCount { get; set; } //	int 1, M
        public bool AllowLotoGeneration { get; set; } //	bool, O
        /// <summary>
        /// Tax fields are optional doubles; the reduced state tax fields below use decimal instead,
        /// so mixing them needs an explicit conversion.
        /// </summary>
        public double StateTax { get; set; } //	O
        public double MunicipalTax { get; set; } //	O
        public double TransAmtWithoutTax { get; set; } //	O

        //Mandatory For POS: Auto
        public string ManualTaxType { get; set; } // 20, O
        //Mandatory For POS: Auto
        public bool AllowServiceTax { get; set; } //	bool, O
        public double ServiceTax { get; set; } //	O
        //Mandatory For POS: Auto
        public string MID { get; set; } //	string, O
        //Mandatory For POS: Auto
        public string TID { get; set; } //	string, O
        /// <summary>
        /// Reduced state tax values take part only when IsReducedStateTax is set.
        /// </summary>
        public decimal ReducedStateTax { get; set; } //	decimal, O
        public bool IsReducedStateTax { get; set; } //	bool, O
        public decimal ReducedStateTaxAmount { get; set; } //	decimal, O
        public decimal FoodTransactionAmount { get; set; } //	decimal, O
        public string InvoiceNumber { get; set; } // 30, O
        public int UserId { get; set; } // 20,a, M
        public string IndustryType { get; set; } // 3a, M
        public int ReferenceId { get; set; } //4n, O
        public string CardType { get; set; } // 20a, M
        public string CardIssuer { get; set; } //20a, M
        public string RequestType { get; set; } //20a, O
        /// <summary>
        /// TransactionAmount is mandatory, up to 10 digits.
        /// </summary>
        public double TransactionAmount { get; set; } // 10,n, M
        /// <summary>
        /// System trace is optional, up to five digits.
        /// </summary>
        public int UserSystemTrace { get; set; } // 5,n, O
        public string ChipType { get; set; } // 20, O
        public string TransactionCardType { get; set; } // 20a, M
    }
}
