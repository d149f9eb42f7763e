/*
 * Holds one merchant offer: amounts, a date range, assignment, rejection and redemption state,
 * display images and text, and a gift card number, track data and PIN.
 */
namespace GiftCardTransaction.Entities
{
    using System;
    
    public partial class SocialOfferAd
    {
        public long ID { get; set; }
        public Nullable<long> UserID { get; set; }
        public string MerchantId { get; set; }
        public string MerchantName { get; set; }
        /// <summary>
        /// AssignedAmount, OrderAmount and TotalAmountSpent are nullable decimals, and IsPercentage
        /// is a plain bool that starts false on a new offer.
        /// </summary>
        public Nullable<decimal> AssignedAmount { get; set; }
        public Nullable<decimal> OrderAmount { get; set; }
        public Nullable<int> CreatedBy { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public Nullable<bool> IsAssigned { get; set; }
        public bool IsActive { get; set; }
        public Nullable<bool> IsRejected { get; set; }
        public string TransactionType { get; set; }
        /// <summary>
        /// StartDate and EndDate are both nullable, and nothing in this class checks that StartDate
        /// comes before EndDate.
        /// </summary>
        public Nullable<System.DateTime> StartDate { get; set; }
        public Nullable<System.DateTime> EndDate { get; set; }
        public bool IsRedeemed { get; set; }
        public bool IsPercentage { get; set; }
        public bool IsCouponCard { get; set; }
        public string applicableOn { get; set; }
        public string BgImageUrl { get; set; }
        public string LogoImageUrl { get; set; }
        public Nullable<decimal> TotalAmountSpent { get; set; }
        public string DiscountName { get; set; }
        public string GiftCardNumber { get; set; }
        public string GiftCardTrack2 { get; set; }
        /// <summary>
        /// GiftCardPin is a nullable int, so leading zeros are lost: 0042 is stored as 42.
        /// </summary>
        public Nullable<int> GiftCardPin { get; set; }
        public string OfferURL { get; set; }
        public string AppleNotificationMsg { get; set; }
        /// <summary>
        /// GenerateCards is a nullable int and is null until set.
        /// </summary>
        public Nullable<int> GenerateCards { get; set; }
    }
}
