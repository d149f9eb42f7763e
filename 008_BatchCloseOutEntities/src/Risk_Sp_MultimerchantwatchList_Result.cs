/*
 * Holds a watch entry with an int id, a watch type and value, a merchant count, creation audit
 * fields, an add-to-watch flag and a merchant list string.
 */
using System;

namespace BatchCloseOut.Entities
{
    public partial class Risk_Sp_MultimerchantwatchList_Result
    {
        public int MultiMerchantWatchID { get; set; }
        public string WatchType { get; set; }
        public string WatchTypeValue { get; set; }
        /// <summary>
        /// Set separately from ListMerchant; nothing here keeps the count matching the list.
        /// </summary>
        public Nullable<int> NoOfMerchant { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<int> CreatedBy { get; set; }
        public Nullable<bool> AddToWatch { get; set; }
        public string ListMerchant { get; set; }
    }
}
