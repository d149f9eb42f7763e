/*
 * Carries the same rate and fee values as BundeledAndNewMerchantTemplate plus a flagged
 * USAssessment amount, with each bool flag next to its nullable decimal.
 */
namespace BatchCloseOut.Entities
{
    public class BundeledWithAbove45Trans
    {
        public long ID { get; set; }
        public decimal? QualifiedRate { get; set; }
        public bool IsACHReject { get; set; }
        public decimal? ACHReject { get; set; }
        public decimal? Chargebacks { get; set; }
        public decimal? TransArmor { get; set; }
        public bool IsUSAssessment { get; set; }
        public decimal? USAssessment { get; set; }
    }
}
