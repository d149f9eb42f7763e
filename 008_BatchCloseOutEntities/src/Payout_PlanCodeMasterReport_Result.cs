/*
 * Holds one row of a plan code report: a subset of the plan code fields plus a nullable
 * TotalRecord count, all as public auto-properties. It carries no Id, so rows can be told apart
 * only by their values.
 */
namespace BatchCloseOut.Entities
{
    using System;
    using System.Data.Entity.Core.Objects;
    
    public partial class Payout_PlanCodeMasterReport_Result
    {
        /// <summary>
        /// TotalRecord is repeated on each row and is nullable; nothing in this class fills it.
        /// </summary>
        public Nullable<int> TotalRecord { get; set; }
        public string PlanCode { get; set; }
        public string PlanCodeDescription { get; set; }
        public Nullable<decimal> Rate { get; set; }
        public Nullable<decimal> PerItemFee { get; set; }
        public string MOTO { get; set; }
        public string Retail { get; set; }
        public string Hotel { get; set; }
        public string SuperMarket { get; set; }
        public string B2B { get; set; }
        public string CardType { get; set; }
        public string Petro { get; set; }
        public string Restaurant { get; set; }
        public Nullable<bool> IsKeyed { get; set; }
        public Nullable<bool> IsCredit { get; set; }
    }
}
