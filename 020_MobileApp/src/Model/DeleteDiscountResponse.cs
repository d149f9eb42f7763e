/*
 * Discount record returned inside DeleteDiscountResponseModel: name, type, value, active and
 * delete flags, merchant ID and audit fields.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class DeleteDiscountResponse
    {
        public int? DiscountID { get; set; }
        public string DiscountName { get; set; }
        public int CreatedBy { get; set; }
        public string CreatedDate { get; set; }
        public int? ModifiedBy { get; set; }
        public string ModifiedDate { get; set; }
        public int TypeID { get; set; }
        public string Type { get; set; }
        /// <summary>
        /// Value is a double here but a decimal in DiscountDetails, so copying between the two
        /// needs an explicit cast.
        /// </summary>
        public double Value { get; set; }
        public bool IsActive { get; set; }
        /// <summary>
        /// IsDollar is a nullable bool here, unlike the one in DiscountDetails.
        /// </summary>
        public bool? IsDollar { get; set; }
        public bool IsDelete { get; set; }
        public string MerchantID { get; set; }
    }
}
