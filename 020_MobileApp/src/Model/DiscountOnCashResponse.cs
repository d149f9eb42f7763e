/*
 * Status reply that also carries discount and ActualDiscount as doubles and a nullable
 * IsDiscountApply. GetCashDiscount holds similar values as decimals.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class DiscountOnCashResponse
    {
        public string Status { get; set; }
        public string StatusCode { get; set; }
        public string Message { get; set; }
        public double discount { get; set; }
        public bool? IsDiscountApply { get; set; }
        public double ActualDiscount { get; set; }
    }
}
