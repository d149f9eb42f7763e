/*
 * Holds tax settings and amounts. The Is... flags are ints, MunicipalTax and SaleTax are double,
 * and ReducedStateTax and every computed amount are decimal, so any code that mixes them needs
 * explicit casts.
 */
using System;
using System.Collections.Generic;

namespace DraviVex.Models
{
    public class UserTax
    {
        public int IsTaxesEnables { get; set; }
        public int IsTaxAutoCalculate { get; set; }
        public double MunicipalTax { get; set; }
        public double SaleTax { get; set; }
        public decimal ReducedStateTax { get; set; }
        public int IsReducedStateTax { get; set; }
        public decimal MuncipalTaxAmount { get; set; }
        public decimal StateTaxAmount { get; set; }
        public decimal ReducedStateTaxAmount { get; set; }
        public decimal SubTotalAmount { get; set; }
        public decimal TotalAmount { get; set; }
    }
}
