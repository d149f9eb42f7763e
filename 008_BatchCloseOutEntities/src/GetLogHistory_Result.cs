/*
 * Records one change log entry with a merchant, update details text, a user name and a required
 * last updated date.
 */
using System;

namespace BatchCloseOut.Entities
{
    public partial class GetLogHistory_Result
    {
        public int Id { get; set; }
        public string Merchant { get; set; }
        public string UpdateDetails { get; set; }
        public string UserName { get; set; }
        public System.DateTime LastUpdatedDate { get; set; }
    }
}
