/*
 * Cash sale detail with every amount as double?. Binary doubles round, so 0.1 + 0.2 is not exactly
 * 0.3, and nothing here ties TotalAmount to SubTotalAmount plus TaxAmount.
 */
using System;

namespace MobileApp.DAL
{
    public class usp_Get_MobileCashSaleDetail_Result
    {
        public Nullable<double> TaxPercentage { get; set; }
        public Nullable<double> TaxAmount { get; set; }
        public string MerchantId { get; set; }
        public string CustomerEmailId { get; set; }
        public Nullable<double> TotalAmount { get; set; }
        public Nullable<double> SubTotalAmount { get; set; }
        public string InvoiceNumber { get; set; }
        public string RecieptNumber { get; set; }
        public string PaymentStatus { get; set; }
    }
}
