/*
 * Pairs a merchant's name with its seller identifier, both as text.
 */
namespace BatchCloseOut.Entities
{
    public class GetMerchantForManageAccountPRofile_Result
    {
        public string MerchantName { get; set; }
        public string ELVIBEX_Seller_ID { get; set; }
    }
}
