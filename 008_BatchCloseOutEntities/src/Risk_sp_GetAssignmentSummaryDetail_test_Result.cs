/*
 * Carries the summary fields with assignmentid optional, ExpirationDate as text, and all merchant
 * IDs packed into one MerchantIDs string that the class never splits.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class Risk_sp_GetAssignmentSummaryDetail_test_Result
    {
        public Nullable<int> assignmentid { get; set; }
        public string AssignmentName { get; set; }
        public string ExpirationDate { get; set; }
        public string UserName { get; set; }
        public Nullable<int> merchantcount { get; set; }
        public string MerchantIDs { get; set; }
        public string ParameterName { get; set; }
    }
}
