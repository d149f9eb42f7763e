/*
 * Holds one device verification record for a user: device id, OTP and its status, notification
 * settings, an active token with its creation time, tip and invoice preferences, and discount
 * settings.
 */
namespace GiftCardTransaction.Entities
{
    using System;
    
    public partial class MobileUserVerification
    {
        public int Id { get; set; }
        public Nullable<int> UserId { get; set; }
        public string DeviceUUID { get; set; }
        public string UpdatedCountryCode { get; set; }
        public string OTP { get; set; }
        /// <summary>
        /// IsOTPVerified is nullable, so null, false and true are three separate states, and a new
        /// instance holds null.
        /// </summary>
        public Nullable<bool> IsOTPVerified { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public string NotificationEmailId { get; set; }
        public Nullable<bool> IsNotification { get; set; }
        public string Token { get; set; }
        public Nullable<System.DateTime> TokenCreatedDate { get; set; }
        public bool IsActiveToken { get; set; }
        public bool IsCollectTips { get; set; }
        public bool IsRoundedTip { get; set; }
        public bool IsEnableInvoiceNumber { get; set; }
        public bool IsEnableFeedback { get; set; }
        public bool IsSyncing { get; set; }
        public string U_Language { get; set; }
        /// <summary>
        /// DiscountOnCash, ActualDiscount and SignupDiscount are nullable decimals, while their
        /// IsDiscountApply and IsSignupDiscountApply flags are plain bools that start false.
        /// </summary>
        public Nullable<decimal> DiscountOnCash { get; set; }
        public bool IsDiscountApply { get; set; }
        public Nullable<bool> Logout { get; set; }
        public bool IsDeviceVerified { get; set; }
        public Nullable<decimal> ActualDiscount { get; set; }
        public Nullable<decimal> SignupDiscount { get; set; }
        public bool IsSignupDiscountApply { get; set; }
        public Nullable<bool> IsSentReport { get; set; }
    }
}
