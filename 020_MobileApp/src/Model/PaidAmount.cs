/*
 * Records a paid total as a nullable double, with the paid date and payment status kept as
 * strings.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class PaidAmount
    {
        public double? TotalAmount { get; set; }
        public string PaidDate { get; set; }
        public string PaymentStatus { get; set; }
    }
}
