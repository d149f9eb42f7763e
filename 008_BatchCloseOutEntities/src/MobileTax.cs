/*
 * Describes a tax with its name, percentage, default and state flags, and audit fields.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class MobileTax
    {
        public int TaxId { get; set; }
        public string TaxName { get; set; }
        public Nullable<decimal> Percentage { get; set; }
        public Nullable<bool> IsDefault { get; set; }
        public Nullable<int> CreatedBy { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public Nullable<int> ModifiedBy { get; set; }
        public Nullable<System.DateTime> ModifiedDate { get; set; }
        public Nullable<bool> IsActive { get; set; }
        public Nullable<bool> IsDeleted { get; set; }
        /// <summary>
        /// IsGatewayTax is the only non-nullable flag here. It reads false when unset, while
        /// IsDefault, IsActive and IsDeleted read null.
        /// </summary>
        public bool IsGatewayTax { get; set; }
    }
}
