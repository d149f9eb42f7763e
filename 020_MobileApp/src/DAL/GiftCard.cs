using System;

namespace MobileApp.DAL
{
    // <summary>
    ///     Defines Entity Frameworks version of the GiftCard class
    /// </summary>
    public class GiftCard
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
        /// Property GiftCardNumber
        /// </summary>
        public string GiftCardNumber { get; set; }

        /// <summary>
        /// Property GiftCardPin
        /// </summary>
        public Nullable<int> GiftCardPin { get; set; }

        /// <summary>
        /// Property GiftCardTrack2
        /// </summary>
        public string GiftCardTrack2 { get; set; }

        /// <summary>
        /// Property AssignedAmount
        /// </summary>
        public Nullable<decimal> AssignedAmount { get; set; }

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
        /// Property AccountId
        /// </summary>
        public Nullable<int> AccountId { get; set; }

        /// <summary>
        /// Property IsActive
        /// </summary>
        public bool IsActive { get; set; }

        /// <summary>
        /// Property IsRejected
        /// </summary>
        public Nullable<bool> IsRejected { get; set; }

        /// <summary>
        /// Property IsDigitalGiftCard
        /// </summary>
        public bool IsDigitalGiftCard { get; set; }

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
        /// Property IsUsedCard
        /// </summary>
        public bool IsUsedCard { get; set; }

        /// <summary>
        /// Property BatchId
        /// </summary>
        public Nullable<int> BatchId { get; set; }

        /// <summary>
        /// Property OfferId
        /// </summary>
        public Nullable<long> OfferId { get; set; }

        /// <summary>
        /// Property IsSocialOffer
        /// </summary>
        public Nullable<bool> IsSocialOffer { get; set; }

        /// <summary>
        /// Property GenerateCards
        /// </summary>
        public Nullable<int> GenerateCards { get; set; }

        /// <summary>
        /// Property IsYextOffer
        /// </summary>
        public Nullable<bool> IsYextOffer { get; set; }
        
        /// <summary>
        /// Property IsSmsOffer
        /// </summary>
        public bool IsSmsOffer { get; set; }
    }
}
