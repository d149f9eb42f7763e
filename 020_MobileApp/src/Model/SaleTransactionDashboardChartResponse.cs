using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    /// <summary>
    /// Sales-history graph of the dashboard: one entry a day (or a month for the year view) with
    /// the amount taken in each tender.
    /// </summary>
    public class SaleTransactionDashboardChartResponse
    {
        public List<CashSaleDashboardResponse> ResponseData { get; set; }
        public string Status { get; set; }
        public string StatusCode { get; set; }
        public string Message { get; set; }
    }
}
