/*
 * Commission summary per load date in a hierarchy. It holds a slip count, net and gross totals in
 * account currency, a card total, commission, expected deposit, fees, adjustments and net deposit.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class FileMerchantCommissionSummary
    {
        public int FileMerchantCommiId { get; set; }
        public string RecordType { get; set; }
        public string HierarchyID { get; set; }
        public string HierarchyLevelNo { get; set; }
        public string LoadDate { get; set; }
        public decimal? TotalSlipCount { get; set; }
        /// <summary>
        /// Every amount here is a string with its own sign string, so none is numeric until parsed;
        /// only TotalSlipCount is a decimal.
        /// </summary>
        public string AccountCurrencyNetSign { get; set; }
        public string TotalAccountCurrencyNetAmount { get; set; }
        public string AccountCurrencyGrossSign { get; set; }
        public string TotalAccountCurrencyGrossAmount { get; set; }
        public string TotalCardSign { get; set; }
        public string TotalCardAmount { get; set; }
        public string MerchantAccountCurrencyCode { get; set; }
        public string MerchantCommissionSign { get; set; }
        public string TotalMerchantCommissionAmount { get; set; }
        public string ExpectedDepositSign { get; set; }
        public string ExpectedDepositAmount { get; set; }
        public string FeesChargesSign { get; set; }
        public string FeesChargesAmount { get; set; }
        public string MerchantAdjustmentsSign { get; set; }
        public string MerchantAdjustmentsAmount { get; set; }
        /// <summary>
        /// NetDepositAmount is stored as given and is not computed from the expected deposit, fees
        /// and adjustments.
        /// </summary>
        public string NetDepositSign { get; set; }
        public string NetDepositAmount { get; set; }
        public string Filler { get; set; }
        public DateTime? CreatedOn { get; set; }
    }
}
