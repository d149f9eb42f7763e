/*
 * Pairs a merchant ID with a terminal id, both as strings.
 */
namespace ECommerce.Entities
{
    public partial class Usp_SimilarCardtransaction_Result
    {
        public string MerchantID { get; set; }
        public string terminalid { get; set; }
    }
}
