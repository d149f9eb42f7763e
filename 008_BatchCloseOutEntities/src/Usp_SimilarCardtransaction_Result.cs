/*
 * Plain partial data holder pairing a MerchantID with a terminalid, both strings.
 */
namespace BatchCloseOut.Entities
{
    public partial class Usp_SimilarCardtransaction_Result
    {
        public string MerchantID { get; set; }
        public string terminalid { get; set; }
    }
}
