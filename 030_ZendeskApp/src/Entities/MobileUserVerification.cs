/*
 * Entity Framework row class for per-user device and settings records, with no behaviour of its
 * own. GetDetails reads U_Language from it by matching UserId against a User.
 */
using System;

namespace ZendeskApp.Entities
{
    public class MobileUserVerification
    {
        public int Id { get; set; }
        /// <summary>
        /// Nullable, so rows not linked to a user never match the int comparison in GetDetails.
        /// Nothing shown makes it unique, so a user may have several rows.
        /// </summary>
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
        public bool IsActiveToken { get; set; }
        public bool IsCollectTips { get; set; }
        public bool IsRoundedTip { get; set; }
        public bool IsEnableInvoiceNumber { get; set; }
        public bool IsEnableFeedback { get; set; }
        public bool IsSyncing { get; set; }
        public string U_Language { get; set; }
        public Nullable<decimal> DiscountOnCash { get; set; }
        public bool IsDiscountApply { get; set; }
        public Nullable<bool> Logout { get; set; }
        public bool IsDeviceVerified { get; set; }
        public Nullable<decimal> ActualDiscount { get; set; }
        public Nullable<decimal> SignupDiscount { get; set; }
        public bool IsSignupDiscountApply { get; set; }
    }
}
