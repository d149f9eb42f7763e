/*
 * Holds one stored payment method for a customer profile, keeping card fields and bank account
 * fields side by side in one shape; the same two string keys, CustomerProfileID and
 * CustPaymentProfileId, also appear on QuadeLioCustomerTransaction.
 */
namespace BatchCloseOut.Entities
{
    public class QuadeLioCustomerPaymentProfile
    {
        public int ID { get; set; }
        public string CardNumber { get; set; }
        public string MaskedCardNumber { get; set; }
        public string CardType { get; set; }
        public string CardIssuerType { get; set; }
        public string ExpirationDate { get; set; }
        public string IssuerNumber { get; set; }
        /// <summary>
        /// These flags are nullable bools, so null stays distinct from false and readers must
        /// handle the unset case.
        /// </summary>
        public bool? IsPaymentToken { get; set; }
        public bool? IsDefaultPayment { get; set; }
        public string ACHAccountType { get; set; }
        public string AccountNumber { get; set; }
        public string RoutingNumber { get; set; }
        public string AccountHolderName { get; set; }
        public bool? IsBusinessAccount { get; set; }
        public string CustPaymentProfileId { get; set; }
        public string CustomerProfileID { get; set; }
        public string PaymentType { get; set; }
    }
}
