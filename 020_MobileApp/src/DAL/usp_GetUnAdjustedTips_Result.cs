/*
 * Tip record whose amounts are all decimal. TipAmount and CustomTax are nullable, so Total +
 * TipAmount is null when no tip is set, e.g. 20.00m + null gives null.
 */
using System;

namespace MobileApp.DAL
{
    public class usp_GetUnAdjustedTips_Result
    {
        public string ServerId { get; set; }
        public string CardIssuer { get; set; }
        public string CardNumber { get; set; }
        public int SystemTrace { get; set; }
        public Nullable<decimal> TipAmount { get; set; }
        public decimal Total { get; set; }
        public decimal StateTax { get; set; }
        public decimal ReducedStateTax { get; set; }
        public decimal MuncipalTax { get; set; }
        public decimal ServiceTax { get; set; }
        public Nullable<decimal> CustomTax { get; set; }
    }
}
