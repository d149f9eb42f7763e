/*
 * Defines a price type by name with an active flag and audit stamps. PriceTypeID is an int here
 * and a nullable int in MobileInventoryDetails.
 */
namespace MobileApp.DAL
{
    using System;
    
    public partial class MobilePriceType
    {
        public int PriceTypeID { get; set; }
        public string PriceType { get; set; }
        public Nullable<bool> IsActive { get; set; }
        public Nullable<int> CreatedBy { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public Nullable<int> ModifiedBy { get; set; }
        public Nullable<System.DateTime> ModifiedDate { get; set; }
    }
}
