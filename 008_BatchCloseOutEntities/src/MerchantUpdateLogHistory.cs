/*
 * Records one merchant update: the merchant as a string, free-text details, the updater's id, and
 * a non-nullable timestamp that reads DateTime.MinValue if never set.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class MerchantUpdateLogHistory
    {
        public int id { get; set; }
        public string Merchant { get; set; }
        public string UpdateDetails { get; set; }
        public int LastUpdatedBy { get; set; }
        public System.DateTime LastUpdatedDate { get; set; }
    }
}
