/*
 * Flat bag of merchant configuration values held in one object: tip options, order printing and
 * firing behavior, feedback and invoice-number toggles, cash discount values, auto-host timing and
 * signature status. It has no logic of its own, and every value is a public settable property.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class ConfigurationSettingResponseData
    {
        /// <summary>
        /// Each tip slot is spread across matching numbered fields: TipNameN for the name, TipN for
        /// the integer value and TipNActive for its flag, where N runs from 1 to 3.
        /// </summary>
        public string TipName2 { get; set; }
        public string TipName3 { get; set; }
        public string TipOn { get; set; }
        public bool IsTipActive { get; set; }
        public bool IsTipSuggestion { get; set; }
        public bool Tip1Active { get; set; }
        public bool Tip2Active { get; set; }
        public bool Tip3Active { get; set; }
        public string TimeZone { get; set; }
        public string LoggedInUserName { get; set; }
        public bool IsRetail { get; set; }
        public bool FireOrdersUponSavingAnOrder { get; set; }
        public int OrderConfigurationID { get; set; }
        public bool PrintAllItem { get; set; }
        public bool PrintOnlyNewItem { get; set; }
        public bool PrintOrderOnPayment { get; set; }
        public bool IsCollectTip { get; set; }
        public bool IsRoundedTip { get; set; }
        public bool IsEnableFeedback { get; set; }
        public bool IsEnableInvoiceNumber { get; set; }
        public bool IsSyncing { get; set; }
        public string CountryCode { get; set; }
        public int AchFailedCount { get; set; }
        /// <summary>
        /// The cash discount and auto-host fields are nullable, so null means no value was given,
        /// which is distinct from a zero discount or false.
        /// </summary>
        public decimal? DiscountOnCash { get; set; }
        public bool? IsDiscountApply { get; set; }
        public bool? IsReducedStateTax { get; set; }
        public decimal? ActualDiscount { get; set; }
        public bool? IsAutoHost { get; set; }
        /// <summary>
        /// AutoHostTime and TimeZone are plain text, and no time parsing happens here.
        /// </summary>
        public string AutoHostTime { get; set; }
        public string MerchantId { get; set; }
        /// <summary>
        /// Tip1 through Tip3 are ints, so these fields can't hold fractional tip values.
        /// </summary>
        public int Tip1 { get; set; }
        public int Tip2 { get; set; }
        public int Tip3 { get; set; }
        public bool IsAllowTip { get; set; }
        public string TipEntry { get; set; }
        public string TipName1 { get; set; }
        public bool IsStockAlertEOD { get; set; }
        public bool Tiponsubtoatal { get; set; }
        public bool IsSignatureScreenDisplay { get; set; }
        public bool IsMerchantSignatureSet { get; set; }
        public int MerchantSignatureStatusId { get; set; }
    }
}
