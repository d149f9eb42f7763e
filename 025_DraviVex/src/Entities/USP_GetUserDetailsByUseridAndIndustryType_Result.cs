/*
 * Holds a user's tax and display settings: enable flags and rates for sales, municipal, service
 * and reduced state tax, plus background and logo image paths.
 */
namespace DraviVex.Entities
{
    using System;
    
    public partial class USP_GetUserDetailsByUseridAndIndustryType_Result
    {
        public int UserId { get; set; }
        public bool IsTaxesEnables { get; set; }
        public double MunicipalTaxs { get; set; }
        public double SaleTax { get; set; }
        public Nullable<bool> IsTaxAutoCalculate { get; set; }
        public bool IsServiceTax { get; set; }
        public double ServiceTax { get; set; }
        public string BackgroundImagePath { get; set; }
        public string LogoImagePath { get; set; }
        public bool IsReducedStateTax { get; set; }
        /// <summary>
        /// ReducedStateTax is decimal while the other rates are double, so combining them needs an
        /// explicit cast.
        /// </summary>
        public decimal ReducedStateTax { get; set; }
    }
}
