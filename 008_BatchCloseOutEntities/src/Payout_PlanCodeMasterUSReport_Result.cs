/*
 * Holds one row of the US plan code report, with the same fifteen property names and types as
 * Payout_PlanCodeMasterReport_Result declared in a different order, all as public auto-properties.
 */
namespace BatchCloseOut.Entities
{
    using System;
    using System.Data.Entity.Core.Objects;
    
    public partial class Payout_PlanCodeMasterUSReport_Result
    {
        /// <summary>
        /// TotalRecord is nullable, so a row may carry no count at all.
        /// </summary>
        public Nullable<int> TotalRecord { get; set; }
        public string PlanCode { get; set; }
        public string PlanCodeDescription { get; set; }
        public Nullable<decimal> Rate { get; set; }
        public Nullable<decimal> PerItemFee { get; set; }
        public string MOTO { get; set; }
        public string Retail { get; set; }
        /// <summary>
        /// IsKeyed and IsCredit are nullable flags, so an unset value stays distinct from false.
        /// </summary>
        public Nullable<bool> IsKeyed { get; set; }
        public Nullable<bool> IsCredit { get; set; }
        public string Hotel { get; set; }
        public string SuperMarket { get; set; }
        public string B2B { get; set; }
        public string CardType { get; set; }
        public string Petro { get; set; }
        public string Restaurant { get; set; }
    }
}
