/*
 * One tax as listed in TaxDataResponse. TaxId, Percentage and three flags are nullable, so an
 * unset value stays null; IsGatewayTax, CreatedBy and ModifiedBy are not, and both dates stay
 * strings.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class Tax
    {
        public int? TaxId { get; set; }
        public string TaxName { get; set; }
        public decimal? Percentage { get; set; }
        public bool? IsDefault { get; set; }
        public bool? IsActive { get; set; }
        public bool? IsDeleted { get; set; }
        public int CreatedBy { get; set; }
        public string CreatedDate { get; set; }
        public int ModifiedBy { get; set; }
        public string ModifiedDate { get; set; }
        public bool IsGatewayTax { get; set; }
    }
}
