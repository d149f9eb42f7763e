/*
 * Holds funding totals for one location and subscriber under a settlement id. Debit and credit
 * counts and amounts are all strings with no sign fields, so numeric use needs parsing.
 */
using System;

namespace BatchCloseOut.Entities
{
    public partial class LocationTeleCheckFundingSummary
    {
        public int ID { get; set; }
        public string RecordType { get; set; }
        public string HierarchyID { get; set; }
        public string HierarchyLevelNo { get; set; }
        public string LocationID { get; set; }
        public string LocationDBAName { get; set; }
        public string StoreNumber { get; set; }
        public string ExternalID { get; set; }
        public string SubscriberNo { get; set; }
        public string SubscriberName { get; set; }
        public string SettlementID { get; set; }
        /// <summary>
        /// Counts are strings too, so no range or format is enforced here.
        /// </summary>
        public string DebitCountTotal { get; set; }
        public string DebitAmountTotal { get; set; }
        public string CreditCountTotal { get; set; }
        public string CreditAmountTotal { get; set; }
        public string Filler { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
    }
}
