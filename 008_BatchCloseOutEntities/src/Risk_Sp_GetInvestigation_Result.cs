/*
 * Holds an investigation row with a ticket number, resolution, assignee, status, merchant details,
 * a comment and an optional start date; unlike most types here it is not partial.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class Risk_Sp_GetInvestigation_Result
    {
        public int TicketNumber { get; set; }
        public string ResolutionName { get; set; }
        public string Assigned { get; set; }
        public string StatusName { get; set; }
        public string MerchantID { get; set; }
        public string MerchantType { get; set; }
        public string Commant { get; set; }
        /// <summary>
        /// Nullable, so code reading it must handle null.
        /// </summary>
        public Nullable<System.DateTime> investigationStartDate { get; set; }
        public string MerchantName { get; set; }
    }
}
