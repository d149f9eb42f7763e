/*
 * Records per-user device verification and app settings: OTP state, a token with its active flag,
 * a notification email, tip, invoice and feedback switches, language, and cash and signup discount
 * values.
 */
namespace MobileApp.DAL
{
    using System;
    
    public class MobileUserVerification
    {
        public int Id { get; set; }
        /// <summary>
        /// UserId is nullable, so a row can exist without a user link.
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
        /// <summary>
        /// Discount amounts are nullable decimals, so null means none is stored, apart from 0;
        /// IsDiscountApply and IsSignupDiscountApply are separate flags that nothing here ties to
        /// them.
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
