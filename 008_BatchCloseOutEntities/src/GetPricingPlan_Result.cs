/*
 * Carries one pricing plan for a merchant: three plan-kind flags, rate and fee amounts for swiped,
 * keyed and EBT entry, cash-advance terms, and per-card-brand flat-fee switches. It holds data
 * only, and no member reads or checks another.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class GetPricingPlan_Result
    {
        public long ID { get; set; }
        public long MerchantID { get; set; }
        public string PricingTypeName { get; set; }
        public bool DailyDiscount { get; set; }
        public bool MonthlyDiscount { get; set; }
        public bool CashAdvance { get; set; }
        /// <summary>
        /// Rates and fees are nullable decimals, so a plan that leaves a value unset reads null,
        /// which stays distinct from an explicit 0.
        /// </summary>
        public Nullable<decimal> SwipedRate { get; set; }
        public Nullable<decimal> KeyedRate { get; set; }
        public Nullable<decimal> SwipedTransactionFee { get; set; }
        public Nullable<decimal> KeyedTransactionFee { get; set; }
        public Nullable<decimal> LoanAmount { get; set; }
        public Nullable<decimal> Interest { get; set; }
        public Nullable<decimal> PaybackAmount { get; set; }
        public Nullable<System.DateTime> CashAdvanceStartDate { get; set; }
        public Nullable<decimal> ebt_rate { get; set; }
        public Nullable<decimal> ebt_transactionfee { get; set; }
        /// <summary>
        /// The five flat-fee flags are plain bools that default to false. FlatTransactionFee holds
        /// one amount next to them, and this class applies no rule linking the flags to it.
        /// </summary>
        public bool IsVisaFlatTransactionFee { get; set; }
        public bool IsDiscoverFlatTransactionFee { get; set; }
        public bool IsMCFlatTransactionFee { get; set; }
        public bool IsPinDebitFlatTransactionFee { get; set; }
        public bool IsPassFlatTransactionFeeForAll { get; set; }
        public Nullable<decimal> FlatTransactionFee { get; set; }
        public Nullable<int> PFACHierarchyID { get; set; }
    }
}
