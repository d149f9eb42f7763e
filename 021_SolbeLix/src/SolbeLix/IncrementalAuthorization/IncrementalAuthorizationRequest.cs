namespace SolbeLix.IncrementalAuthorization
{
    /// <summary>
    /// Adds to an existing authorization, which is identified by TranId.
    /// </summary>
    public class IncrementalAuthorizationRequest
    {
        /// <summary>
        /// Credentials whose key also signs SignatureHash.
        /// </summary>
        public Credentials Credentials { get; set; }
        /// <summary>
        /// TransactionId refers to the transaction want to add incremental authorization.
        /// </summary>
        public string TranId { get; set; }
        /// <summary>
        /// The additional amount, as an int with no fraction. There is no CurrencyCode field here.
        /// </summary>
        public int Amount { get; set; }
        /// <summary>
        /// species whether to retrieve a previous transaction using TranId
        /// </summary>
        public string ReferenceKey { get; set; }
        /// <summary>
        /// Free-form custom values.
        /// </summary>
        public string Custom1 { get; set; }
        public string Custom2 { get; set; }
        /// <summary>
        /// Merchant details for this request.
        /// </summary>
        public MerchantDetails MerchantDetails { get; set; }
        /// <summary>
        /// SignatureHash is computed using the private key acquired in the credentials
        /// </summary>
        public string SignatureHash { get; set; }
    }
}
