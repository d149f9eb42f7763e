/*
 * Holds one discount row: a string Discount label, a nullable decimal Value, flags and audit
 * fields. It is linked by TypeID to a MobileDiscountType.
 */
namespace MobileApp.DAL
{
    using System;
    using System.Collections.Generic;
    
    public partial class MobileDiscount
    {
        public int CreatedBy { get; set; }
        public string Discount { get; set; }
        public string MerchantID { get; set; }
        /// <summary>
        /// Value is a nullable decimal, so a row can have no amount at all, and IsDollar is
        /// nullable as well.
        /// </summary>
        public Nullable<decimal> Value { get; set; }
        /// <summary>
        /// CreatedDate and ModifiedDate are non-nullable, so an unset one reads as
        /// DateTime.MinValue rather than null.
        /// </summary>
        public DateTime CreatedDate { get; set; }
        public bool IsActive { get; set; }
        public int? ModifiedBy { get; set; }
        public DateTime ModifiedDate { get; set; }
        public bool? IsDollar { get; set; }
        /// <summary>
        /// TypeID has the same name and int type as MobileDiscountType.TypeID.
        /// </summary>
        public int TypeID { get; set; }
        public Nullable<int> DiscountID { get; set; }
        public bool IsDelete { get; set; }
    }
}
