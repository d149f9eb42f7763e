/*
 * Holds one set of rate and fee values as nullable decimals, with a plain bool flag beside the ACH
 * reject amount, and has no logic.
 */
namespace BatchCloseOut.Entities
{
    public class BundeledAndNewMerchantTemplate
    {
        public long ID { get; set; }
        public decimal? QualifiedRate { get; set; }
        public bool IsACHReject { get; set; }
        public decimal? ACHReject { get; set; }
        public decimal? Chargebacks { get; set; }
        public decimal? TransArmor { get; set; }
        
    }
}
