/*
 * Holds one check's status record as flat properties: a result code and message, check identifiers
 * kept as strings, opened and closed times, and a ticket reference. No member computes or
 * validates anything.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class TicketDetail1
    {
        public int Id { get; set; }
        public Nullable<int> code { get; set; }
        public string message { get; set; }
        public string check_id { get; set; }
        public string check_number { get; set; }
        public string check_sequence { get; set; }
        public Nullable<System.DateTime> closed_datetime { get; set; }
        /// <summary>
        /// A string rather than a number, so counting guests needs parsing first.
        /// </summary>
        public string guest_count { get; set; }
        public Nullable<bool> S_Open { get; set; }
        public Nullable<System.DateTime> opened_datetime { get; set; }
        public string order_type { get; set; }
        public string Tstatus { get; set; }
        public Nullable<System.DateTime> CreatedDateTime { get; set; }
        public string TicketId { get; set; }
        public string Stan { get; set; }
    }
}
