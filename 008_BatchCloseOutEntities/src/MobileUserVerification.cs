/*
 * Holds per-user device verification state: the one-time code, token, notification, tip, invoice,
 * feedback, language and discount settings.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class MobileUserVerification
    {
        public int Id { get; set; }
        public Nullable<int> UserId { get; set; }
        public string DeviceUUID { get; set; }
        public string UpdatedCountryCode { get; set; }
        public string OTP { get; set; }
        public Nullable<bool> IsOTPVerified { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public string NotificationEmailId { get; set; }
        public Nullable<bool> IsNotification { get; set; }
        public string Token { get; set; }
        public Nullable<System.DateTime> TokenCreatedDate { get; set; }
        /// <summary>
        /// IsActiveToken is a plain bool while TokenCreatedDate may be null, and nothing here ties
        /// the two together.
        /// </summary>
        public bool IsActiveToken { get; set; }
        public bool IsCollectTips { get; set; }
        public bool IsRoundedTip { get; set; }
        public bool IsEnableInvoiceNumber { get; set; }
        public bool IsEnableFeedback { get; set; }
        public bool IsSyncing { get; set; }
        public string U_Language { get; set; }
        /// <summary>
        /// DiscountOnCash, ActualDiscount and SignupDiscount are nullable decimals next to the
        /// plain bools IsDiscountApply and IsSignupDiscountApply. An unset flag is therefore false
        /// even when an amount is present.
        /// </summary>
        public Nullable<decimal> DiscountOnCash { get; set; }
        public bool IsDiscountApply { get; set; }
        public Nullable<bool> Logout { get; set; }
        public bool IsDeviceVerified { get; set; }
        public Nullable<decimal> ActualDiscount { get; set; }
        public Nullable<decimal> SignupDiscount { get; set; }
        public bool IsSignupDiscountApply { get; set; }
    }

}
