/*
 * Carries one row of tax settings as plain properties with no logic: on/off flags plus sale,
 * municipal, reduced state and service tax values.
 */
namespace ACHProfitStar.Entity
{
    using System;
    
    public partial class USP_GetUserTaxDetailsForRestaurant_Result
    {
        public bool IsTaxesEnables { get; set; }
        public Nullable<bool> IsTaxAutoCalculate { get; set; }
        public double SaleTax { get; set; }
        public double MunicipalTaxs { get; set; }
        /// <summary>
        /// Decimal, unlike the double tax fields here, so combining it with them in C# needs an
        /// explicit cast.
        /// </summary>
        public decimal ReducedStateTax { get; set; }
        public Nullable<bool> IsAllowLotoGeneration { get; set; }
        public double ServiceTax { get; set; }
        public bool IsServiceTax { get; set; }
    }
}
