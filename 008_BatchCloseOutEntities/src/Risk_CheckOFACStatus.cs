/*
 * Stores a status string for a merchant and location, together with a reference text and a
 * creation time.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class Risk_CheckOFACStatus
    {
        public int id { get; set; }
        public long? MerchantUniqueID { get; set; }
        public int? LocationID { get; set; }
        public string OFAC_status { get; set; }
        public string ZendeskTicket { get; set; }
        public DateTime? CreatedOn { get; set; }
    }
}
