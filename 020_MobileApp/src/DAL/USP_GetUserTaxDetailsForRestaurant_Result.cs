/*
 * Tax settings for one record: two plain flags, three double rates and a decimal reduced rate,
 * plus two nullable flags whose null must be handled apart from false.
 */
using System;

namespace MobileApp.DAL
{
    public class USP_GetUserTaxDetailsForRestaurant_Result
    {
        public bool IsTaxesEnables { get; set; }
        public Nullable<bool> IsTaxAutoCalculate { get; set; }
        public double SaleTax { get; set; }
        public double MunicipalTaxs { get; set; }
        public decimal ReducedStateTax { get; set; }
        public Nullable<bool> IsAllowLotoGeneration { get; set; }
        public double ServiceTax { get; set; }
        public bool IsServiceTax { get; set; }
    }
}
