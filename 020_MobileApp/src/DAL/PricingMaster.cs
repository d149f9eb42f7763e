/*
 * A pricing row keyed by PlanCode, with a decimal cost percent, a per-item fee, one string column
 * per industry, and nullable brand, credit and US flags.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace MobileApp.DAL
{
    public  class PricingMaster
    {
        public int Id { get; set; }
        /// <summary>
        /// Spelled PlanCode here but Plancode in the qual/non-qual result class; C# names are
        /// case-sensitive.
        /// </summary>
        public string PlanCode { get; set; }
        public string PlanCodeDescription { get; set; }
        public decimal? CostPercent { get; set; }
        /// <summary>
        /// The industry columns are strings, so any rate read from them must be parsed first.
        /// </summary>
        public string Retail { get; set; }
        public string MOTO { get; set; }
        public string Restaurant { get; set; }
        public string Service_Stations { get; set; }
        public string Supermarket { get; set; }
        public string Hotel { get; set; }
        public string Car_Rental { get; set; }
        /// <summary>
        /// Null is neither true nor false; a filter like IsVisa == true leaves such rows out.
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
