/*
 * Holds one merchant's pricing setup: the pricing type and discount flags, cash-advance loan
 * terms, flat-fee switches, swiped and keyed rates, EBT fees, and industry and previous-merchant
 * details. It has no logic, so nothing ties a flag to its amount, and a caller reads
 * FlatTransactionFee together with the five flat-fee flags. Unset bool members read false, while
 * nullable ones read null, so a missing rate can be told apart from a zero rate.
 * GetPricingDetailsForBatchTransactionSummary_Result has the same members, but the two types are
 * unrelated, so values move between them only by copying each property.
 */
using System;


namespace BatchCloseOut.Entities
{
    public class GetMerchantPricingCategoryDetails_Result
    {
        public long ID { get; set; }
        public long MerchantID { get; set; }
        public string PricingTypeName { get; set; }
        public bool DailyDiscount { get; set; }
        public bool MonthlyDiscount { get; set; }
        public bool CashAdvance { get; set; }
        /// <summary>
        /// Tenure is text beside the decimal loan figures, and nothing here parses it.
        /// </summary>
        public string Tenure { get; set; }
        public Nullable<decimal> LoanAmount { get; set; }
        public Nullable<decimal> Interest { get; set; }
        /// <summary>
        /// PaybackAmount is stored, not computed: setting LoanAmount to 1000 and Interest to 50
        /// leaves it null until a caller assigns it.
        /// </summary>
        public Nullable<decimal> PaybackAmount { get; set; }
        public Nullable<int> IndustryTypeId { get; set; }
        public bool IsPassFlatTransactionFeeForAll { get; set; }
        public bool IsMCFlatTransactionFee { get; set; }
        public bool IsVisaFlatTransactionFee { get; set; }
        public bool IsDiscoverFlatTransactionFee { get; set; }
        public bool IsPinDebitFlatTransactionFee { get; set; }
        public Nullable<decimal> FlatTransactionFee { get; set; }
        public Nullable<decimal> EBT_Rate { get; set; }
        public Nullable<decimal> EBT_TransactionFee { get; set; }
        public Nullable<bool> IsNonQualifiedInterchangeShow { get; set; }
        public Nullable<decimal> SwipedRate { get; set; }
        public Nullable<decimal> KeyedRate { get; set; }
        public Nullable<decimal> SwipedTransactionFee { get; set; }
        public Nullable<decimal> KeyedTransactionFee { get; set; }
        public Nullable<System.DateTime> CashAdvanceStartDate { get; set; }
        public Nullable<decimal> KeyedVsSwiped_AuthorizationFee { get; set; }
        public Nullable<decimal> KeyedVsSwiped_DeclinedFee { get; set; }
        public Nullable<int> LocationNumber { get; set; }
        public Nullable<decimal> ElvibexDirect_AuthorizationFee { get; set; }
        public Nullable<decimal> ElvibexDirect_DiscountRate { get; set; }
        public Nullable<int> PFACHierarchyID { get; set; }
        public Nullable<decimal> EBT_Decline_Fee { get; set; }
        public Nullable<decimal> EBT_Authorizations { get; set; }
        public Nullable<decimal> EBT_Balance_Inquiry { get; set; }
        public Nullable<decimal> EBT_Food_Stamp_Return { get; set; }
        public Nullable<decimal> Monthly_Funded_Advantage { get; set; }
        public string Pricing_With_ElvibexOptBlue { get; set; }
        public string IndustryTypeName { get; set; }
        public string PreviousMerchantName { get; set; }
        public string PreviousMerchantId { get; set; }
    }
}
