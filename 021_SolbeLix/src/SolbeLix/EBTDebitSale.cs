/*
 * Declares two EBT debit types: the merchant name and customer service number sent with a sale,
 * and the sale response carrying the transaction id, approval and response codes, network,
 * approved amount and remaining SNAP and cash balances, each balance with its own currency code.
 */
namespace SolbeLix
{
    public class MerchantDetailsForEcomEbtDebit
    {
        public string Name { get; set; }  // 25, M
        public string CustomerServiceNumber { get; set; } // 20, O
    }
    public class EcomEbtDebitResponse
    {
        public string TranId { get; set; }
        public string ApprovalCode { get; set; }
        public string ResponseCode { get; set; }
        public string Network { get; set; }
        /// <summary>
        /// Amounts and balances are ints, so fractional values cannot be held.
        /// </summary>
        public int ApprovedAmount { get; set; }
        public int RemainingBalanceSNAP { get; set; }
        public string SNAPCurrencyCode { get; set; }
        public int RemainingBalanceCash { get; set; }
        public string CashCurrencyCode { get; set; }
        public string ErrorMessage { get; set; }
        public string ErrorCode { get; set; }

    }
}
