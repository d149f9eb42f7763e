/*
 * Describes a tax rate for a country and user. Rate is a nullable double, while IsSubUser and
 * IsAdminTax are plain bools that default to false.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class MobileTaxDetail
    {
        public int TaxId { get; set; }
        public string Name { get; set; }
        public Nullable<double> Rate { get; set; }
        public string CountryCode { get; set; }
        public Nullable<int> UserId { get; set; }
        public Nullable<bool> Active { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public bool IsSubUser { get; set; }
        public bool IsAdminTax { get; set; }
    }
}
