/*
 * Represents one gift or coupon card held by a user. It stores the card number, an optional PIN
 * and track data, the assigned amount, a validity window, and flags for activation, assignment,
 * redemption, percentage or coupon use, and the offer source.
 */
using System;

namespace GiftCardTransaction.Entities
{
    public class GiftCard
    {
        public long ID { get; set; }
        public long UserID { get; set; }
        public string GiftCardNumber { get; set; }
        /// <summary>
        /// GiftCardPin is a nullable int, so leading zeros are lost when a PIN is stored here; for
        /// example, 0123 is held as 123.
        /// </summary>
        public Nullable<int> GiftCardPin { get; set; }
        public string GiftCardTrack2 { get; set; }
        public Nullable<decimal> AssignedAmount { get; set; }
        public Nullable<int> CreatedBy { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public Nullable<bool> IsAssigned { get; set; }
        public Nullable<int> AccountId { get; set; }
        public bool IsActive { get; set; }
        public Nullable<bool> IsRejected { get; set; }
        public bool IsDigitalGiftCard { get; set; }
        public string TransactionType { get; set; }
        /// <summary>
        /// StartDate and EndDate are both optional, and nothing here enforces that StartDate comes
        /// before EndDate.
        /// </summary>
        public Nullable<System.DateTime> StartDate { get; set; }
        public Nullable<System.DateTime> EndDate { get; set; }
        public bool IsRedeemed { get; set; }
        public bool IsPercentage { get; set; }
        public bool IsCouponCard { get; set; }
        public string applicableOn { get; set; }
        public bool IsUsedCard { get; set; }
        public Nullable<int> BatchId { get; set; }
        public Nullable<long> OfferId { get; set; }
        public Nullable<bool> IsSocialOffer { get; set; }
        public Nullable<int> GenerateCards { get; set; }
        public Nullable<bool> IsYextOffer { get; set; }
        public bool IsSmsOffer { get; set; }
    }
}
