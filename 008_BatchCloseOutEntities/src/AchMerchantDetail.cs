namespace BatchCloseOut.Entities
{
    /// <summary>
    /// Description: Class to hold ACH merchant detail.
    /// </summary>
    public class AchMerchantDetail
    {
        /// <summary>
        /// UserId is a plain int, so every record carries a user key; there is no navigation
        /// property to User here.
        /// </summary>
        public int UserId { get; set; }

        public string AccountNumber { get; set; }

        public string RoutingNumber { get; set; }

        public string Merchantid { get; set; }
    }
}
