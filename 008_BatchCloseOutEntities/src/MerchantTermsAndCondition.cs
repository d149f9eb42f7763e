/*
 * Holds a merchant's terms details: MID, DBA name, business phone and three date values.
 */
namespace BatchCloseOut.Entities
{
    public partial class MerchantTermsAndCondition
    {
        public long ID { get; set; }
        public long MerchantId { get; set; }
        public string MID { get; set; }
        public string DBAName { get; set; }
        public string BusinessPhone { get; set; }
        /// <summary>
        /// The three dates are strings, so they need parsing before any date comparison.
        /// </summary>
        public string SubMerchantDate { get; set; }
        public string VelroTroIncDate { get; set; }
        public string FirstDataMerchantServiceDate { get; set; }
    
        public virtual MerchantBasicInformation MerchantBasicInformation { get; set; }
    }
}
