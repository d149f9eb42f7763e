/*
 * A row shape for a merchant list. It has merchant columns like those on MerchantBasicInformation,
 * adds BusinessName and LocationNumber, and carries a TotalRecord value on each row.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class MerchantListForSalesrepPaging_Result
    {
        /// <summary>
        /// Nullable, so a row may carry no total.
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
        /// CurrentLocationNumber is a non-nullable int, while LocationNumber is nullable; the two
        /// are separate columns.
        /// </summary>
        public int CurrentLocationNumber { get; set; }
        public Nullable<int> LocationNumber { get; set; }
        public string BusinessName { get; set; }
        public string SalesRepEmail { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public string Language { get; set; }
    }
}
