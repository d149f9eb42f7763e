/*
 * A pricing plan row keyed by PlanCode, with cost percent and per-item fee as nullable decimals
 * and the per-industry rates held as strings.
 */
namespace BatchCloseOut.Entities
{
    public partial class PricingMaster
    {
        public int Id { get; set; }
        public string PlanCode { get; set; }
        public string PlanCodeDescription { get; set; }
        public decimal? CostPercent { get; set; }
        public string Retail { get; set; }
        public string MOTO { get; set; }
        public string Restaurant { get; set; }
        public string Service_Stations { get; set; }
        public string Supermarket { get; set; }
        public string Hotel { get; set; }
        public string Car_Rental { get; set; }
        /// <summary>
        /// The card-brand, credit and US flags are nullable, so each can be true, false or unset,
        /// and a test for == true leaves unset rows out.
        /// </summary>
        public bool? IsVisa { get; set; }
        public bool? IsDiscover { get; set; }
        public bool? IsMaster { get; set; }
        public bool? IsCredit { get; set; }
        public decimal? PerItemFee { get; set; }
        public bool? IsUS { get; set; }
        public string CardType { get; set; }
    }
}
