/*
 * Holds one tax entry with a name, a nullable rate, country code, owning user id and active flag,
 * plus flags marking sub-user or admin ownership.
 */
namespace MobileApp.DAL
{
    using System;
    
    public class MobileTaxDetails
    {
        public int TaxId { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Rate is a nullable double, so null means no rate is stored, which is not the same as 0.
        /// </summary>
        public Nullable<double> Rate { get; set; }
        public string CountryCode { get; set; }
        public Nullable<int> UserId { get; set; }
        public Nullable<bool> Active { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public bool IsSubUser { get; set; }
        public bool IsAdminTax { get; set; }
    }
}
