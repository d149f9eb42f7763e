/*
 * Pairs a merchant ID with a merchant name, both as strings.
 */
namespace BatchCloseOut.Entities
{
    public partial class Risk_Sp_GetMerchant_Master_Result
    {
        public string MerchantID { get; set; }
        public string MerchantName { get; set; }
    }
}
