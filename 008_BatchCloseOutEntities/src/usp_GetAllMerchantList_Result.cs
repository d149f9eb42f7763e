/*
 * Holds a merchant's name and number, both as strings.
 */
namespace BatchCloseOut.Entities
{
    public class usp_GetAllMerchantList_Result
    {
        public string MerchantName { get; set; }
        public string MerchantNumber { get; set; }
    }
}
