/*
 * Holds an assignment row with its user, creation time, merchant count and parameter name.
 */
using System;

namespace BatchCloseOut.Entities
{
    public partial class Risk_sp_GetNewAssignmentDetail_Result
    {
        public int assignmentid { get; set; }
        public string AssignmentName { get; set; }
        /// <summary>
        /// A string here, but a nullable DateTime in Risk_sp_SummaryReport_Result.
        /// </summary>
        public string ExpirationDate { get; set; }
        public string UserName { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public int Userid { get; set; }
        public Nullable<int> MerchantCount { get; set; }
        public string ParameterName { get; set; }
    }
}
