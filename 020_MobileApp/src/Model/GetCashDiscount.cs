/*
 * Cash discount settings held as nullable decimals and a nullable apply flag, together with the
 * country code.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class GetCashDiscount
    {
        public decimal? DiscountOnCash { get; set; }
        public bool? ISDiscountApply { get; set; }
        public string CountryCode { get; set; }
        public decimal? ActualDiscount { get; set; }
    }
}
