/*
 * Holds one investigation row keyed by a required int TicketNumber, with text fields and an
 * optional start date.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class Risk_Sp_GetInvestigationByTicket_Result
    {
        public int TicketNumber { get; set; }
        public string ResolutionName { get; set; }
        public string Assigned { get; set; }
        public string StatusName { get; set; }
        public string MerchantID { get; set; }
        public string MerchantType { get; set; }
        /// <summary>
        /// Spelled Commant, so any mapping by property name has to use that exact spelling.
        /// </summary>
        public string Commant { get; set; }
        public Nullable<System.DateTime> investigationStartDate { get; set; }
        public string MerchantName { get; set; }
    }
}
