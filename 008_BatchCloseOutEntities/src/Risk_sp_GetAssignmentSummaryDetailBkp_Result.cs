/*
 * Holds an assignment summary row: a required int id, text names, an optional expiration DateTime
 * and an optional merchant count.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class Risk_sp_GetAssignmentSummaryDetailBkp_Result
    {
        public int assignmentid { get; set; }
        public string AssignmentName { get; set; }
        public Nullable<System.DateTime> ExpirationDate { get; set; }
        public string UserName { get; set; }
        public Nullable<int> MerchantCount { get; set; }
        public string ParameterName { get; set; }
    }
}
