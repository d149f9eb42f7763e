/*
 * Discount request body: a nullable ID, the name in the Discount string, a nullable decimal Value,
 * and active and dollar flags.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class DiscountRequest
    {
        public int ParentUserId { get; set; }
        public string LoggedInUserName { get; set; }
        public int? DiscountID { get; set; }
        public string Discount { get; set; }
        public decimal? Value { get; set; }
        public bool IsActive { get; set; }
        public bool IsDollar { get; set; }
    }
}
