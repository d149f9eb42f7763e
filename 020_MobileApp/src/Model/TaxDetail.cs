/*
 * Tax entry sent inside TaxDetailRequest; Rate is a nullable double, unlike the decimal Percentage
 * on Tax.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class TaxDetail
    {
        public int? TaxId { get; set; }
        public string Name { get; set; }
        public double? Rate { get; set; }
        public bool Active { get; set; }
        public bool IsMasterTax { get; set; }
    }
}
