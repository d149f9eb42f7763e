/*
 * Describes a watch entry that covers several merchants, with text fields for agent, sales agent,
 * headquarters merchant, MCCSIC and address, plus audit fields.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class MultiMerchantWatch
    {
        public int MultiMerchantId { get; set; }
        public string WatchType { get; set; }
        public string Watch { get; set; }
        public Nullable<int> NoOFMerchant { get; set; }
        public Nullable<bool> RemoveFromWatch { get; set; }
        public string MerchantName { get; set; }
        public Nullable<bool> MerchantOnly { get; set; }
        public string Agent { get; set; }
        public string SalesAgent { get; set; }
        public string HeadQuarterMerchant { get; set; }
        public string MCCSIC { get; set; }
        public string Address { get; set; }
        public Nullable<int> CreatedBy { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<int> ModifiedBy { get; set; }
        public Nullable<System.DateTime> ModifiedOn { get; set; }
        /// <summary>
        /// MerchantIDs holds the merchant IDs in one string, while NoOFMerchant is a separate
        /// nullable count; the class does not keep the two in step.
        /// </summary>
        public string MerchantIDs { get; set; }
    }
}
