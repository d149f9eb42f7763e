/*
 * Plain partial data holder for mobile settings: five bool switches, a country code, cash discount
 * values and auto host settings. IsReducedStateTax and IsAutoHostTrue are nullable, so null must
 * be handled apart from false.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class usp_MobileConfigurationByEmail_Result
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
        public Nullable<bool> IsAutoHostTrue { get; set; }
        /// <summary>
        /// AutoHostTime is a string here but a Nullable&lt;TimeSpan&gt; in the merchant info and
        /// permission results, so copying between them needs parsing.
        /// </summary>
        public string AutoHostTime { get; set; }
    }
}
