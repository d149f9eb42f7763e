/*
 * Holds one funded deposit row for a merchant location. It covers processed sales, adjustments,
 * interchange and service charges, fees, chargeback reversals, the deposit itself and submitted
 * sales. Every money figure is a nullable decimal with a separate sign string. Dates, currency
 * codes and bank account fields are kept as text.
 */
using System;

namespace BatchCloseOut.Entities
{
    public partial class LocationBankDepositsSummary
    {
        public int LocationBankDepositsSummaryId { get; set; }
        public string RecordType { get; set; }
        public string HierarchyID { get; set; }
        public string HierarchyLevelNo { get; set; }
        public string MerchantID { get; set; }
        public string MerchantName { get; set; }
        public string StoreNumber { get; set; }
        public string ExternalID { get; set; }
        /// <summary>
        /// FundedDate is a string, so no date parsing or checking happens in this type.
        /// </summary>
        public string FundedDate { get; set; }
        public string ProcessedCurrencyCode { get; set; }
        public string NetProcessedSalesAmountSign { get; set; }
        public Nullable<decimal> NetProcessedSalesAmount { get; set; }
        public string ThirdPartyAdjustmentsAmountSign { get; set; }
        public Nullable<decimal> ThirdPartyAdjustmentsAmount { get; set; }
        public string AdjustmentsAmountSign { get; set; }
        public Nullable<decimal> AdjustmentsAmount { get; set; }
        public string InterchangeChargesAmountSign { get; set; }
        public Nullable<decimal> InterchangeChargesAmount { get; set; }
        public string ServiceChargesAmountSign { get; set; }
        public Nullable<decimal> ServiceChargesAmount { get; set; }
        public string FeesAmountSign { get; set; }
        public Nullable<decimal> FeesAmount { get; set; }
        public string ChargebackReversalsAmountSign { get; set; }
        public Nullable<decimal> ChargebackReversalsAmount { get; set; }
        /// <summary>
        /// DepositAmount pairs with DepositAmountSign like the other amounts, and this class does
        /// not derive it from the fields above.
        /// </summary>
        public string DepositAmountSign { get; set; }
        public Nullable<decimal> DepositAmount { get; set; }
        public string DDANumber { get; set; }
        public string ABANumber { get; set; }
        public string BankReferenceNumber { get; set; }
        /// <summary>
        /// Total adjustments keep their own sign and amount, separate from AdjustmentsAmount and
        /// ThirdPartyAdjustmentsAmount.
        /// </summary>
        public string TotalAdjustmentAmountSign { get; set; }
        public Nullable<decimal> TotalAdjustmentAmount { get; set; }
        public string SubmittedSalesCurrencyCode { get; set; }
        public string NetSubmittedSalesAmountSign { get; set; }
        public Nullable<decimal> NetSubmittedSalesAmount { get; set; }
        public string Filler { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
    }
}
