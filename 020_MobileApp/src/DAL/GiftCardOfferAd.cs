using System;

namespace MobileApp.DAL
{
    /// <summary>
    /// GiftCardOfferAd is class that contains all properties of GiftCardOfferAd
    /// </summary>
    public class GiftCardOfferAd
    {
        /// <summary>
        /// Property ID  
        /// </summary>
        public long ID { get; set; }

        /// <summary>
        /// Property UserID  
        /// </summary>
        public long UserID { get; set; }

        /// <summary>
        /// Property MerchantId  
        /// </summary>
        public string MerchantId { get; set; }

        /// <summary>
        /// Property MerchantName  
        /// </summary>
        public string MerchantName { get; set; }

        /// <summary>
        /// Property AssignedAmount  
        /// </summary>
        public Nullable<decimal> AssignedAmount { get; set; }

        /// <summary>
        /// Property OrderAmount  
        /// </summary>
        public Nullable<decimal> OrderAmount { get; set; }

        /// <summary>
        /// Property CreatedBy  
        /// </summary>
        public Nullable<int> CreatedBy { get; set; }

        /// <summary>
        /// Property CreatedDate  
        /// </summary>
        public Nullable<System.DateTime> CreatedDate { get; set; }

        /// <summary>
        /// Property IsAssigned  
        /// </summary>
        public Nullable<bool> IsAssigned { get; set; }

        /// <summary>
        /// Property IsActive  
        /// </summary>
        public bool IsActive { get; set; }

        /// <summary>
        /// Property IsRejected  
        /// </summary>
        public Nullable<bool> IsRejected { get; set; }

        /// <summary>
        /// Property TransactionType  
        /// </summary>
        public string TransactionType { get; set; }

        /// <summary>
        /// Property StartDate  
        /// </summary>
        public Nullable<System.DateTime> StartDate { get; set; }

        /// <summary>
        /// Property EndDate  
        /// </summary>
        public Nullable<System.DateTime> EndDate { get; set; }

        /// <summary>
        /// Property IsRedeemed  
        /// </summary>
        public bool IsRedeemed { get; set; }

        /// <summary>
        /// Property IsPercentage  
        /// </summary>
        public bool IsPercentage { get; set; }

        /// <summary>
        /// Property IsCouponCard  
        /// </summary>
        public bool IsCouponCard { get; set; }

        /// <summary>
        /// Property applicableOn  
        /// </summary>
        public string applicableOn { get; set; }

        /// <summary>
        /// Property BgImageUrl  
        /// </summary>
        public string BgImageUrl { get; set; }

        /// <summary>
        /// Property LogoImageUrl  
        /// </summary>
        public string LogoImageUrl { get; set; }

        /// <summary>
        /// Property TotalAmountSpent  
        /// </summary>
        public Nullable<decimal> TotalAmountSpent { get; set; }

        /// <summary>
        /// Property DiscountName  
        /// </summary>
        public string DiscountName { get; set; }

        /// <summary>
        /// Property OfferURL  
        /// </summary>
        public string OfferURL { get; set; }

        /// <summary>
        /// Property GiftCardNumber  
        /// </summary>
        public string GiftCardNumber { get; set; }

        /// <summary>
        /// Property GiftCardTrack2  
        /// </summary>
        public string GiftCardTrack2 { get; set; }

        /// <summary>
        /// Property GiftCardPin  
        /// </summary>
        public Nullable<int> GiftCardPin { get; set; }

        /// <summary>
        /// Property AppleNotificationMsg  
        /// </summary>
        public string AppleNotificationMsg { get; set; }

        /// <summary>
        /// Property GenerateCards  
        /// </summary>
        public Nullable<int> GenerateCards { get; set; }

        /// <summary>
        /// Property IsSocialOffer  
        /// </summary>
        public Nullable<bool> IsSocialOffer { get; set; }

        /// <summary>
        /// Property ShortURL  
        /// </summary>
        public string ShortURL { get; set; }

        /// <summary>
        /// Property IsYextOffer  
        /// </summary>
        public Nullable<bool> IsYextOffer { get; set; }

        /// <summary>
        /// Property IsSmsOffer  
        /// </summary>
        public bool IsSmsOffer { get; set; }

        /// <summary>
        /// Property GeneateCode  
        /// </summary>
        public string GeneateCode { get; set; }

        /// <summary>
        /// Property CountryCode  
        /// </summary>
        public string CountryCode { get; set; }

        /// <summary>
        /// Property CampaignId  
        /// </summary>
        public string CampaignId { get; set; }

        /// <summary>
        /// Property CampaignStatus  
        /// </summary>
        public string CampaignStatus { get; set; }

        /// <summary>
        /// Property IsOfferAllow  
        /// </summary>
        public bool IsOfferAllow { get; set; }

        /// <summary>
        /// Property IsAccess  
        /// </summary>
        public bool IsAccess { get; set; }

        /// <summary>
        /// Property GotuOfferUrl  
        /// </summary>
        public string GotuOfferUrl { get; set; }

        /// <summary>
        /// Property Totalviewclick  
        /// </summary>
        public Nullable<int> Totalviewclick { get; set; }

        /// <summary>
        /// Property Totalsaves  
        /// </summary>
        public Nullable<int> Totalsaves { get; set; }

        /// <summary>
        /// Property Totalredemptions  
        /// </summary>
        public Nullable<int> Totalredemptions { get; set; }
    }
}
