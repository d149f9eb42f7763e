/*
 * Holds chargeback and retrieval figures for one merchant and batch: a count, amounts, sale
 * amounts and ratios to sales, all nullable.
 */
using System;

namespace BatchCloseOut.Entities
{
    public partial class Risk_Sp_RetrivalChargebackAnalysis_Result
    {
        public string MerchantID { get; set; }
        public Nullable<int> QuantityChargeback { get; set; }
        public Nullable<decimal> AmountChargeback { get; set; }
        public Nullable<decimal> SaleAmountChargeback { get; set; }
        /// <summary>
        /// The ratios are stored values; changing an amount here does not update them.
        /// </summary>
        public Nullable<decimal> RatioToSalesChargeback { get; set; }
        public Nullable<decimal> AmountRetrival { get; set; }
        public Nullable<decimal> SaleAmountRetrival { get; set; }
        public Nullable<decimal> RatioToSalesRetrival { get; set; }
        public string BatchNumber { get; set; }
    }
}
