using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    /// <summary>
    /// Sales report of the dashboard: totals of the paid sales in the chosen period.
    /// </summary>
    public class SaleTransactionDashboardResponse
    {
        public SaleTransactionDashboardData ResponseData { get; set; }
        public string Status { get; set; }
        public string StatusCode { get; set; }
        public string Message { get; set; }
    }
    public class SaleTransactionDashboardData
    {
        public int TotalTransactions { get; set; }
        public double TotalSaleAmount { get; set; }
        public double TotalTaxAmount { get; set; }
        public double TotalTipAmount { get; set; }
        public double TotalRefundAmount { get; set; }
        public double AverageSaleAmount { get; set; }
    }
}
