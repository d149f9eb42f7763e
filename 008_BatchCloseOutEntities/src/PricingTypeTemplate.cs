/*
 * A reusable pricing preset that mirrors most PricingType fields but has no MerchantID, no child
 * collections, and none of the later EBT fee, regulated-fee, month-end or prior-merchant fields.
 * It is described instead by AverageTransactionSize and an optional condition ID.
 */
using System;

namespace BatchCloseOut.Entities
{
    public partial class PricingTypeTemplate
    {
        public long ID { get; set; }
        /// <summary>
        /// AverageTransactionSize is a string, so matching or ranking templates by size needs
        /// parsing first.
        /// </summary>
        public string AverageTransactionSize { get; set; }
        public string PricingTypeName { get; set; }
        public bool DailyDiscount { get; set; }
        public bool MonthlyDiscount { get; set; }
        public bool CashAdvance { get; set; }
        public string Tenure { get; set; }
        public decimal? LoanAmount { get; set; }
        public decimal? Interest { get; set; }
        public decimal? PaybackAmount { get; set; }
        public int? IndustryTypeId { get; set; }
        public bool IsPassFlatTransactionFeeForAll { get; set; }
        public bool IsMCFlatTransactionFee { get; set; }
        public bool IsVisaFlatTransactionFee { get; set; }
        public bool IsDiscoverFlatTransactionFee { get; set; }
        public bool IsPinDebitFlatTransactionFee { get; set; }
        public decimal? FlatTransactionFee { get; set; }
        public decimal? EBT_Rate { get; set; }
        public decimal? EBT_TransactionFee { get; set; }
        public bool? IsNonQualifiedInterchangeShow { get; set; }
        public decimal? SwipedRate { get; set; }
        public decimal? KeyedRate { get; set; }
        public decimal? SwipedTransactionFee { get; set; }
        public decimal? KeyedTransactionFee { get; set; }
        public DateTime? CashAdvanceStartDate { get; set; }
        public decimal? KeyedVsSwiped_AuthorizationFee { get; set; }
        public decimal? KeyedVsSwiped_DeclinedFee { get; set; }
        public int? LocationNumber { get; set; }
        public decimal? ElvibexDirect_AuthorizationFee { get; set; }
        public decimal? ElvibexDirect_DiscountRate { get; set; }
        /// <summary>
        /// Lower-camel name as declared; nullable, so a template may have no condition.
        /// </summary>
        public int? pricingTemplateConditionId { get; set; }
        public string Pricing_With_ElvibexOptBlue { get; set; }
        public DateTime? CashReserveStartDate { get; set; }
        public decimal? DailyholdingAmount { get; set; }
        /// <summary>
        /// As in PricingType, CashReserve is a plain bool beside a nullable start date and holding
        /// amount.
        /// </summary>
        public bool CashReserve { get; set; }
    }
}
