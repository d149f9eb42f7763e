/*
 * Holds commission totals for one merchant and client on a load date. Net, gross, card,
 * commission, expected deposit, fees, adjustments and net deposit each pair a sign string with an
 * amount string. Only TotalSlipCount and CreatedOn are nullable non-string values.
 */
using System;

namespace BatchCloseOut.Entities
{
    public partial class LocationMerchantCommissionSummary
    {
        public int MerchantCommSummaryId { get; set; }
        public string RecordType { get; set; }
        public string HierarchyID { get; set; }
        public string HierarchyLevelNo { get; set; }
        public string MerchantID { get; set; }
        public string MerchantName { get; set; }
        public string ClientNumber { get; set; }
        public string LoadDate { get; set; }
        public Nullable<decimal> TotalSlipCount { get; set; }
        public string AccountCurrencyNetSign { get; set; }
        /// <summary>
        /// Amounts here are strings, not decimals, so sums or comparisons need parsing first, and
        /// the caller must handle a failed parse.
        /// </summary>
        public string TotalAccountCurrencyNetAmount { get; set; }
        public string AccountCurrencyGrossSign { get; set; }
        public string TotalAccountCurrencyGrossAmount { get; set; }
        public string TotalCardSign { get; set; }
        public string TotalCardAmount { get; set; }
        public string MerchantAccountCurrencyCode { get; set; }
        public string MerchantCommissionSign { get; set; }
        public string TotalMerchantCommissionAmount { get; set; }
        public string ExpectedDepositSign { get; set; }
        /// <summary>
        /// ExpectedDepositAmount and NetDepositAmount are both stored, and this class derives
        /// neither from the other figures.
        /// </summary>
        public string ExpectedDepositAmount { get; set; }
        public string FeesChargesSign { get; set; }
        public string FeesChargesAmount { get; set; }
        public string MerchantAdjustmentsSign { get; set; }
        public string MerchantAdjustmentsAmount { get; set; }
        public string NetDepositSign { get; set; }
        public string NetDepositAmount { get; set; }
        public string Filler { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
    }
}
