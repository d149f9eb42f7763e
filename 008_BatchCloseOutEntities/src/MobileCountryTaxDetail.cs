/*
 * Plain data record for one named tax with its rate, country name, active flag and creation time;
 * Rate and Active may be null.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class MobileCountryTaxDetail
    {
        public int TaxId { get; set; }
        public string Name { get; set; }
        public Nullable<double> Rate { get; set; }
        public string CountryName { get; set; }
        public Nullable<bool> Active { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
    }
}
