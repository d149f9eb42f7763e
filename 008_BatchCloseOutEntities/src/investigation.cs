/*
 * Holds one investigation keyed by an int TicketNumber, with status, assignee and resolution ids,
 * Commant text, merchant details and audit fields. It stores investigationStartDate,
 * investigationCloseDate and a separate CloseDate; nothing here keeps the two close dates equal or
 * checks that a close date comes after the start.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class investigation
    {
        public int TicketNumber { get; set; }
        public Nullable<int> Statusid { get; set; }
        public Nullable<int> AssignedTo { get; set; }
        public string Commant { get; set; }
        public Nullable<System.DateTime> investigationStartDate { get; set; }
        public Nullable<System.DateTime> investigationCloseDate { get; set; }
        public Nullable<int> Resolutionid { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<int> CreatedBy { get; set; }
        public string MerchantID { get; set; }
        public string MerchantType { get; set; }
        public Nullable<bool> isactive { get; set; }
        public Nullable<System.DateTime> CloseDate { get; set; }
        public string MerchantName { get; set; }
        public Nullable<int> ModifiedBy { get; set; }
        public Nullable<System.DateTime> ModifiedOn { get; set; }
    }
}
