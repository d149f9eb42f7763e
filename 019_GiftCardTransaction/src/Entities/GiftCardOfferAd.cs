/*
 * Describes a merchant offer or gift card advertisement. It repeats GiftCard's card and coupon
 * values and validity window. It adds order and spend amounts, image and link URLs, notification
 * text, campaign fields, and view, save and redemption counters.
 */
using System;

namespace GiftCardTransaction.Entities
{
    public class GiftCardOfferAd
    {
        public long ID { get; set; }
        public long UserID { get; set; }
        public string MerchantId { get; set; }
        public string MerchantName { get; set; }
        /// <summary>
        /// AssignedAmount, OrderAmount and TotalAmountSpent are nullable decimals, and in C#
        /// arithmetic with a null operand yields null. Callers therefore need to substitute 0
        /// first; for example, 10 + null gives null, not 10.
        /// </summary>
        public Nullable<decimal> AssignedAmount { get; set; }
        public Nullable<decimal> OrderAmount { get; set; }
        public Nullable<int> CreatedBy { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public Nullable<bool> IsAssigned { get; set; }
        public bool IsActive { get; set; }
        public Nullable<bool> IsRejected { get; set; }
        public string TransactionType { get; set; }
        public Nullable<System.DateTime> StartDate { get; set; }
        public Nullable<System.DateTime> EndDate { get; set; }
        public bool IsRedeemed { get; set; }
        public bool IsPercentage { get; set; }
        public bool IsCouponCard { get; set; }
        /// <summary>
        /// applicableOn is free text, so no set of allowed values is enforced here.
        /// </summary>
        public string applicableOn { get; set; }
        public string BgImageUrl { get; set; }
        public string LogoImageUrl { get; set; }
        public Nullable<decimal> TotalAmountSpent { get; set; }
        public string DiscountName { get; set; }
        public string GiftCardNumber { get; set; }
        public string GiftCardTrack2 { get; set; }
        public Nullable<int> GiftCardPin { get; set; }
        public string OfferURL { get; set; }
        public string AppleNotificationMsg { get; set; }
        public Nullable<int> GenerateCards { get; set; }
        public Nullable<bool> IsSocialOffer { get; set; }
        public string ShortURL { get; set; }
        public Nullable<bool> IsYextOffer { get; set; }
        public bool IsSmsOffer { get; set; }
        public string GeneateCode { get; set; }
        public string CountryCode { get; set; }
        public string CampaignId { get; set; }
        public string CampaignStatus { get; set; }
        public bool IsOfferAllow { get; set; }
        public bool IsAccess { get; set; }
        public string GotuOfferUrl { get; set; }
        /// <summary>
        /// The three counters are nullable ints, so null is distinct from 0, and incrementing a
        /// null counter still gives null.
        /// </summary>
        public Nullable<int> Totalviewclick { get; set; }
        public Nullable<int> Totalsaves { get; set; }
        public Nullable<int> Totalredemptions { get; set; }
    }
}
