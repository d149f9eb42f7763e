/*
 * Holds one plan code with its rate and per-item fee, the card brands and card type it applies to,
 * credit, keyed and region flags, per-channel string columns, and status and date fields. It has
 * no logic; every member is a public auto-property.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class Payout_PlanCodeMaster
    {
        public int Id { get; set; }
        public string PlanCode { get; set; }
        public string PlanCodeDescription { get; set; }
        /// <summary>
        /// Rate and PerItemFee are nullable decimals, so null stays distinct from zero.
        /// </summary>
        public Nullable<decimal> Rate { get; set; }
        public Nullable<decimal> PerItemFee { get; set; }
        /// <summary>
        /// The channel columns MOTO, Retail, Debit, Hotel, SuperMarket, B2B, Petro and Restaurant
        /// are strings rather than flags, so their meaning rests on the text callers store.
        /// </summary>
        public string MOTO { get; set; }
        public string Retail { get; set; }
        public string Debit { get; set; }
        public Nullable<bool> IsVisa { get; set; }
        public Nullable<bool> IsDiscover { get; set; }
        public Nullable<bool> IsMaster { get; set; }
        public string CardType { get; set; }
        public Nullable<bool> IsCredit { get; set; }
        public string Status { get; set; }
        public Nullable<bool> Active { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public Nullable<System.DateTime> ModifiedDate { get; set; }
        public Nullable<bool> IsUSBased { get; set; }
        public Nullable<bool> IsPRBased { get; set; }
        public string Hotel { get; set; }
        public string SuperMarket { get; set; }
        public string B2B { get; set; }
        public string Petro { get; set; }
        public string Restaurant { get; set; }
        public Nullable<bool> IsKeyed { get; set; }
        /// <summary>
        /// Regulated is a nullable integer, not a flag, so it can hold values other than 0 and 1.
        /// </summary>
        public Nullable<int> Regulated { get; set; }
    }
}
