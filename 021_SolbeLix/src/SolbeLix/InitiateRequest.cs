/*
 * Describes a request to start a transaction: credentials, card number info, expiry, amount and
 * currency, transaction type, retry count, invoice, user and reference ids, card type and issuer,
 * and merchant and terminal ids.
 */
namespace SolbeLix
{
    public class InitiateRequest
    {
        public Credentials Credentials { get; set; }
        public CardNumberInfo CardNumberInfo { get; set; } 
        public string ExpirationDate { get; set; }	//4, M
        public int Amount { get; set; }	//- , M
        public string CurrencyCode { get; set; }	//3, M
        public string TransType { get; set; }	//-, M
        public int RetryAttemptCount { get; set; } //	int 1, M
        public string InvoiceNumber { get; set; } // 30, M
        public int UserId { get; set; }
        public string IndustryType { get; set; }
        public int ReferenceId { get; set; }
        public string CardType { get; set; }
        public string CardIssuer { get; set; }
        public string MID { get; set; }
        public string TID { get; set; }
        /// <summary>
        /// TransactionAmount is a double while Amount above is an int; both are carried, and
        /// nothing here keeps them in step.
        /// </summary>
        public double TransactionAmount { get; set; } // - 
        public bool AllowLotoGeneration { get; set; }
    }
}
