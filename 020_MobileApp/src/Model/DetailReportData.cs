/*
 * Report summary with decimal totals for cash, taxes, tip, subtotal and overall total, plus the
 * list of DetailReport rows.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class DetailReportData
    {
        public decimal TotalCash { get; set; }
        public decimal StateTax { get; set; }
        public decimal ReducedStateTax { get; set; }
        public decimal MuncipalTax { get; set; }
        public decimal ServiceTax { get; set; }
        /// <summary>
        /// CustomTax is the only nullable total, so it can be absent while the other totals default
        /// to zero.
        /// </summary>
        public decimal? CustomTax { get; set; }
        public decimal Total { get; set; }
        public decimal TipAmount { get; set; }
        public decimal Subtotal { get; set; }
        public List<DetailReport> DetailReports { get; set; }
    }
}
