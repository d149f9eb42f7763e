/*
 * Holds one Elvibex OptBlue plan code with its description, product code, rate and transaction
 * fee, and flags for which tier and which extra fees apply.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class Payout_PlanCodeMasterELVIBEXOptBlue
    {
        public int ID { get; set; }
        public string PlanCode { get; set; }
        public string Description { get; set; }
        public string ProductCode { get; set; }
        /// <summary>
        /// Rate and TransactionFee are strings here, unlike the decimal Rate of
        /// Payout_PlanCodeMaster, so they must be parsed before arithmetic.
        /// </summary>
        public string Rate { get; set; }
        public string TransactionFee { get; set; }
        public Nullable<bool> Qualified_Tier1 { get; set; }
        public Nullable<bool> MidQualified_Tier2 { get; set; }
        public Nullable<bool> NonQualified_Tier3 { get; set; }
        public Nullable<bool> CNPFee { get; set; }
        public Nullable<bool> Non_US_IssuedFee { get; set; }
        public Nullable<bool> NetworkAssesmentFee { get; set; }
        /// <summary>
        /// IsActive is a plain bool and reads false until set, while the tier and fee flags above
        /// are nullable.
        /// </summary>
        public bool IsActive { get; set; }
        public Nullable<System.DateTime> RecordDate { get; set; }
    }
}
