/*
 * Flat record of seven strings or ints and one bool. The restaurant variant has identical members,
 * but neither type converts to the other, so copying goes property by property.
 */
namespace MobileApp.DAL
{
    public class USP_GetUserDetailsForElvibex_Result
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
