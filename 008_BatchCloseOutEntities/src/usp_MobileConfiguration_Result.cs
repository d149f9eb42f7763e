/*
 * Declares the same properties, names and types as the ByEmail configuration result, but it is a
 * separate type, so copying between them is done property by property.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class usp_MobileConfiguration_Result
    {
        public bool IsCollectTips { get; set; }
        public bool IsRoundedTip { get; set; }
        public bool IsSyncing { get; set; }
        public bool IsEnableInvoiceNumber { get; set; }
        public bool IsEnableFeedback { get; set; }
        public string CountryCode { get; set; }
        public Nullable<decimal> DiscountOnCash { get; set; }
        public bool IsDiscountApply { get; set; }
        public Nullable<bool> IsReducedStateTax { get; set; }
        public Nullable<decimal> ActualDiscount { get; set; }
        /// <summary>
        /// IsAutoHostTrue is nullable while the first five switches are not, so an unset instance
        /// reads false for those but null here.
        /// </summary>
        public Nullable<bool> IsAutoHostTrue { get; set; }
        public string AutoHostTime { get; set; }
    }
}
