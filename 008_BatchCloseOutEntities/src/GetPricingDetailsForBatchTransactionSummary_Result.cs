/*
 * Holds the pricing setup used for a batch transaction summary, with the same member names, types
 * and order as GetMerchantPricingCategoryDetails_Result. The two classes share no base type or
 * interface, so one can't be passed where the other is expected, and values move between them only
 * by copying each property. A member added to one does not appear in the other. The class has no
 * logic, so unset bools read false and unset nullable values read null.
 */
using System;



namespace BatchCloseOut.Entities
{
    public class GetPricingDetailsForBatchTransactionSummary_Result
    {
        public long ID { get; set; }
        public long MerchantID { get; set; }
        public string PricingTypeName { get; set; }
        /// <summary>
        /// The daily and monthly discount flags are separate bools, so both can be true or both
        /// false, and nothing here chooses between them.
        /// </summary>
        public bool DailyDiscount { get; set; }
        public bool MonthlyDiscount { get; set; }
        public bool CashAdvance { get; set; }
        public string Tenure { get; set; }
        /// <summary>
        /// Loan, interest and payback amounts are each stored as given, so setting LoanAmount to
        /// 1000 and Interest to 50 leaves PaybackAmount null.
        /// </summary>
        public Nullable<decimal> LoanAmount { get; set; }
        public Nullable<decimal> Interest { get; set; }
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
        /// <summary>
        /// CashAdvanceStartDate is nullable, so it can read null even when CashAdvance is true.
        /// </summary>
        public Nullable<System.DateTime> CashAdvanceStartDate { get; set; }
        public Nullable<decimal> KeyedVsSwiped_AuthorizationFee { get; set; }
        public Nullable<decimal> KeyedVsSwiped_DeclinedFee { get; set; }
        /// <summary>
        /// LocationNumber is nullable here, so an unset value reads null rather than 0.
        /// </summary>
        public Nullable<int> LocationNumber { get; set; }
        public Nullable<decimal> ElvibexDirect_AuthorizationFee { get; set; }
        public Nullable<decimal> ElvibexDirect_DiscountRate { get; set; }
        public Nullable<int> PFACHierarchyID { get; set; }
        public Nullable<decimal> EBT_Decline_Fee { get; set; }
        public Nullable<decimal> EBT_Authorizations { get; set; }
        public Nullable<decimal> EBT_Balance_Inquiry { get; set; }
        public Nullable<decimal> EBT_Food_Stamp_Return { get; set; }
        public Nullable<decimal> Monthly_Funded_Advantage { get; set; }
        /// <summary>
        /// The member below is a string, unlike the bool switches above, so whatever text is stored
        /// passes through unchecked.
        /// </summary>
        public string Pricing_With_ElvibexOptBlue { get; set; }
        public string IndustryTypeName { get; set; }
        public string PreviousMerchantName { get; set; }
        public string PreviousMerchantId { get; set; }
    }
}
