/*
 * Holds an assignment summary with a name, expiry, owner, status, filter settings, audit fields,
 * merchant count and parameter name. Most filters are a nullable bool flag beside a string with
 * the same prefix: Sic with Sic_MerchantCategory, HeadQuaterMerchant with HeadQuaterMerchantName,
 * and MarchantNumberRange with its _From and _To strings. Nothing here keeps a flag and its
 * strings consistent.
 */
using System;

namespace BatchCloseOut.Entities
{
    public partial class Risk_sp_SummaryReport_Result
    {
        public int assignmentid { get; set; }
        public string AssignmentName { get; set; }
        public Nullable<System.DateTime> ExpirationDate { get; set; }
        public string UserName { get; set; }
        public string Assignment_Status { get; set; }
        public Nullable<int> UserOrGroupId { get; set; }
        /// <summary>
        /// Each bool? flag has three states, so code must decide how to treat null as well as true
        /// and false.
        /// </summary>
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
        public Nullable<bool> MarchantNumberRange { get; set; }
        /// <summary>
        /// Range bounds are strings, so ordering them compares characters: "9" sorts after "10".
        /// </summary>
        public string MarchantNumberRange_To { get; set; }
        public string MarchantNumberRange_From { get; set; }
        public Nullable<bool> MatchAllParameter { get; set; }
        public Nullable<bool> MatchAllParameter_YesNo { get; set; }
        public Nullable<bool> OneOrMoreParameter { get; set; }
        public Nullable<int> CreatedBy { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<int> ModifiedBy { get; set; }
        public Nullable<System.DateTime> ModifiedDate { get; set; }
        public Nullable<bool> IsDelete { get; set; }
        public Nullable<bool> IsActive { get; set; }
        public Nullable<int> MerchantCount { get; set; }
        public string ParameterName { get; set; }
    }
}
