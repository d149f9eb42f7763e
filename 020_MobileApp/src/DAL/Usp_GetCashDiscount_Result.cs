/*
 * Holds one cash-discount row. IsApproved and the other flags are bool?, while DiscountOnCash and
 * ActualDiscount are decimal?.
 */
namespace MobileApp.DAL
{
    using System;
    
    public partial class Usp_GetCashDiscount_Result
    {
        public Nullable<bool> IsApproved { get; set; }
        public string CountryCode { get; set; }
        public Nullable<bool> IsUSbased { get; set; }
        public Nullable<bool> IsNewMerchantBusinessProcess { get; set; }
        public string AverageTransactionSize { get; set; }
        public Nullable<decimal> DiscountOnCash { get; set; }
        public Nullable<decimal> ActualDiscount { get; set; }
        /// <summary>
        /// ISDiscountApply is a non-nullable int, not a bool, so it must be compared numerically.
        /// </summary>
        public int ISDiscountApply { get; set; }
    }
}
