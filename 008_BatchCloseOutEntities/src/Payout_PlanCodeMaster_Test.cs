/*
 * Holds a plan code record with the same members as Payout_PlanCodeMaster except IsKeyed and
 * Regulated, which it lacks. Like that class it has no logic, and every member is a public
 * auto-property.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class Payout_PlanCodeMaster_Test
    {
        public int Id { get; set; }
        public string PlanCode { get; set; }
        public string PlanCodeDescription { get; set; }
        /// <summary>
        /// Rate and PerItemFee are nullable decimals, so null stays distinct from a zero rate or
        /// fee.
        /// </summary>
        public Nullable<decimal> Rate { get; set; }
        public Nullable<decimal> PerItemFee { get; set; }
        /// <summary>
        /// The channel columns here are strings rather than flags, matching Payout_PlanCodeMaster.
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
    }
}
