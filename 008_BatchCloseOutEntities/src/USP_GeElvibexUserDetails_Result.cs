namespace BatchCloseOut.Entities
{
    /// <summary>
    /// PrireVia configuration for a user. Is_ELVIBEX_OptBlue is non-nullable, so the column
    /// must always have a value.
    /// </summary>
    public class USP_GeElvibexUserDetails_Result
    {
        public string CreditMerchantID { get; set; }
        public int UserID { get; set; }
        public string MerchantName { get; set; }
        public string UserName { get; set; }
        public string ELVIBEX_Terminal_ID { get; set; }
        public string ELVIBEX_Seller_ID { get; set; }
        public string Merchant_Industry_SE_Number { get; set; }
        public bool Is_ELVIBEX_OptBlue { get; set; }
    }
}
