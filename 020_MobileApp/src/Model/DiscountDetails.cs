/*
 * One discount definition: ID, merchant, name, type, decimal value, a dollar flag, and active,
 * deleted and audit fields.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class DiscountDetails
    {
        public int? DiscountID { get; set; }
        public string MerchantID { get; set; }
        public string DiscountName { get; set; }
        public bool IsActive { get; set; }
        public int CreatedBy { get; set; }
        public string CreatedDate { get; set; }
        public int? ModifiedBy { get; set; }
        public string ModifiedDate { get; set; }
        public int TypeID { get; set; }
        public decimal Value { get; set; }
        /// <summary>
        /// IsDollar is a non-nullable bool, so an unset value reads as false, whereas
        /// DeleteDiscountResponse uses bool? for the same field.
        /// </summary>
        public bool IsDollar { get; set; }
        public string Type { get; set; }
        public bool IsDeleted { get; set; }
    }
}
