/*
 * Holds one row of a paged list of onboarded merchants: id, contact, location, sales and creation
 * details, plus a total count.
 */
using System;


namespace BatchCloseOut.Entities
{
    public class GetOnboardedMerchantListPaging_Result
    {
        /// <summary>
        /// TotalRecord is nullable and is set separately from the row data, so it reads null unless
        /// a caller fills it.
        /// </summary>
        public Nullable<int> TotalRecord { get; set; }
        public long ID { get; set; }
        public string EmailAddress { get; set; }
        public string MerchantPhoneNumber { get; set; }
        public string Country { get; set; }
        public bool IsMerchantRegistered { get; set; }
        public Nullable<bool> IsSales { get; set; }
        public Nullable<decimal> Latitude { get; set; }
        public Nullable<decimal> Longitude { get; set; }
        public string ApplicationID { get; set; }
        /// <summary>
        /// CurrentLocationNumber reads 0 when unset, while the nullable LocationNumber below reads
        /// null.
        /// </summary>
        public int CurrentLocationNumber { get; set; }
        public Nullable<int> LocationNumber { get; set; }
        public string BusinessName { get; set; }
        public string SalesRepEmail { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        
    }
}
