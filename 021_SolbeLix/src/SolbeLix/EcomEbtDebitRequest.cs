namespace SolbeLix
{
    /// <summary>
    /// EBT debit sale sent by 027's EcomEbtDebitApi; signed over MerchantId, UserName, TranId,
    /// Amount and ReferenceKey.
    /// </summary>
    public class EcomEbtDebitRequest
    {
        public Credentials Credentials { get; set; }
        public string TranId { get; set; }
        public int Amount { get; set; }
        public string TransType { get; set; }
        public string ReferenceKey { get; set; }
        public MerchantDetailsForEcomEbtDebit MerchantDetails { get; set; }
        public string SignatureHash { get; set; }
    }
}
