/*
 * Holds one queue row in which only TicketNumber is numeric and optional; status, flags and both
 * dates are strings, so sorting on OpenDate or LastUpdate would compare text, not dates.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class Risk_Sp_GetEscalationQueue_Result
    {
        public Nullable<int> TicketNumber { get; set; }
        public string MerchantName { get; set; }
        public string Profile { get; set; }
        public string Closed { get; set; }
        public string Watch { get; set; }
        public string Multi_Watch { get; set; }
        public string Current_Status { get; set; }
        public string Resolution { get; set; }
        public string AssignedTo { get; set; }
        public string OpenDate { get; set; }
        public string LastUpdate { get; set; }
    }
}
