/*
 * Flat record of identifiers and names plus one bool flag. Its properties match
 * USP_GetUserDetailsForElvibex_Result by name, type and order, yet the two types do not convert to
 * each other.
 */
namespace MobileApp.DAL
{
    public class USP_GetUserDetailsForElvibexRestaurant_Result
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
