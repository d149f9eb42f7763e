/*
 * Describes one assignment: its name, expiry date, owning user or group, and a set of nullable
 * flags, several of which sit beside a string holding a value for the same criterion, such as
 * HeadQuaterMerchant with HeadQuaterMerchantName. Audit fields, a status string and delete and
 * active flags complete the record.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class CreateNewAssignment
    {
        /// <summary>
        /// assignmentid is the only member that always has a value; every other member may be null.
        /// </summary>
        public int assignmentid { get; set; }
        public string AssignmentName { get; set; }
        public Nullable<System.DateTime> ExpirationDate { get; set; }
        public Nullable<int> UserOrGroupId { get; set; }
        public Nullable<bool> NewMerchantOnly { get; set; }
        public Nullable<bool> MarchantsOnWatch { get; set; }
        public Nullable<bool> SysPrin { get; set; }
        public string AgentName { get; set; }
        public Nullable<bool> State { get; set; }
        public string MerchantLocation { get; set; }
        public Nullable<bool> HeadQuaterMerchant { get; set; }
        public string HeadQuaterMerchantName { get; set; }
        public Nullable<bool> Sic { get; set; }
        public string Sic_MerchantCategory { get; set; }
        public Nullable<bool> Profile { get; set; }
        /// <summary>
        /// The range bounds are strings, so comparing them orders by text rather than by number:
        /// "900" sorts after "1000".
        /// </summary>
        public Nullable<bool> MarchantNumberRange { get; set; }
        public string MarchantNumberRange_To { get; set; }
        public string MarchantNumberRange_From { get; set; }
        /// <summary>
        /// MatchAllParameter, MatchAllParameter_YesNo and OneOrMoreParameter are independent
        /// nullable flags, and nothing here keeps them consistent with one another.
        /// </summary>
        public Nullable<bool> MatchAllParameter { get; set; }
        public Nullable<bool> MatchAllParameter_YesNo { get; set; }
        public Nullable<bool> OneOrMoreParameter { get; set; }
        public Nullable<int> CreatedBy { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<int> ModifiedBy { get; set; }
        public Nullable<System.DateTime> ModifiedDate { get; set; }
        public string Assignment_Status { get; set; }
        /// <summary>
        /// IsDelete and IsActive are separate nullable flags next to the string Assignment_Status,
        /// so any of the three may be null.
        /// </summary>
        public Nullable<bool> IsDelete { get; set; }
        public Nullable<bool> IsActive { get; set; }
        public string MerchantType { get; set; }
        public string RiskScoreLevel { get; set; }
        public Nullable<int> MerchantOnWatch_ID { get; set; }
        public Nullable<bool> RiskScore { get; set; }
    }
}
