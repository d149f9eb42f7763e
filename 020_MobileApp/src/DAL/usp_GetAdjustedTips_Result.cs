/*
 * Carries one adjusted-tip row per transaction, with server, card and trace data plus amounts.
 * TipAmount and CustomTax are nullable decimals while Total and the other taxes are not, so
 * summing them needs GetValueOrDefault() on the nullable pair.
 */
namespace MobileApp.DAL
{
    using System;
    using System.Data.Entity.Core.Objects;

    public partial class usp_GetAdjustedTips_Result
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
