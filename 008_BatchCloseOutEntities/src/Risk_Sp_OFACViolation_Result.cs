/*
 * Three strings: a merchant ID, OFAC_Status and a batch number, with no logic.
 */
namespace BatchCloseOut.Entities
{
    public partial class Risk_Sp_OFACViolation_Result
    {
        public string MerchantID { get; set; }
        public string OFAC_Status { get; set; }
        public string BatchNumber { get; set; }
    }
}
