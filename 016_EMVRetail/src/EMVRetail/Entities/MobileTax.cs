/*
 * Row of the MobileTax table: a named tax with an optional percentage and flags for default,
 * active, deleted and gateway use. CreatedBy and ModifiedBy are ints here, unlike the string
 * stamps on most other entities.
 */
namespace EMVRetail.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class MobileTax
    {
        public string TaxName { get; set; }
        public Nullable<decimal> Percentage { get; set; }
        public bool IsDefault { get; set; }
        public int CreatedBy { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public bool IsActive { get; set; }
        public Nullable<System.DateTime> ModifiedDate { get; set; }
        public int ModifiedBy { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsGatewayTax { get; set; }
    }
}
