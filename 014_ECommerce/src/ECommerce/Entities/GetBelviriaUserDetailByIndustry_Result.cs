/*
 * One user's merchant identity and tax settings. The tax flags and rates are non-nullable, so only
 * IsTaxAutoCalculate can hold a missing value, as null.
 */
using System;

namespace ECommerce.Entities
{
    public partial class GetBelviriaUserDetailByIndustry_Result
    {
        public int userid { get; set; }
        public string Merchantname { get; set; }
        public string MID { get; set; }
        public bool IsTaxesEnables { get; set; }
        public bool IsServiceTax { get; set; }
        public double ServiceTax { get; set; }
        public double SaleTax { get; set; }
        public double MunicipalTaxs { get; set; }
        public Nullable<bool> IsTaxAutoCalculate { get; set; }
    }
}
