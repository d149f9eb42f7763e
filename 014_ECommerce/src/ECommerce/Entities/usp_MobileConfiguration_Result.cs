/*
 * Holds mobile settings: tip, sync, invoice number and feedback switches, a country code, and a
 * nullable cash discount with its apply flag.
 */
using System;

namespace ECommerce.Entities
{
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
    }
}
