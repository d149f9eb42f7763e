/*
 * Holds the same offer ad fields as GiftCardOfferAdsResp, repeated member by member rather than
 * inherited, plus OfferId and GiftCardNumber. Status, StatusCode and Message follow the same rule:
 * their backing fields start empty and their setters store an empty string in place of null, so
 * these three never read as null. The two classes share no base type, so a change to a shared
 * member has to be made in both.
 */
using System;

namespace GiftCardTransaction.Model
{
    public class GiftCardOfferRedeemResp
    {
        #region Private Members
        /// <summary>
        /// The empty initial value means Status reads as "" even if it was never assigned.
        /// </summary>
        private string _Status = string.Empty;
        private string _StatusCode = string.Empty;
        private string _Message = string.Empty;
        #endregion
        #region Public Members
        public long ID { get; set; }
        public long UserID { get; set; }
        public String MerchantId { get; set; }
        public String MerchantName { get; set; }
        public decimal? AssignedAmount { get; set; }
        /// <summary>
        /// A null here stays distinct from 0 and means no amount was set.
        /// </summary>
        public decimal? OrderAmount { get; set; }
        public decimal? MaxDiscount { get; set; }
        public int? CreatedBy { get; set; }
        public string CreatedDate { get; set; }
        public bool? IsAssigned { get; set; }
        public bool IsActive { get; set; }
        public bool? IsRejected { get; set; }

        public string TransactionType { get; set; }
        public string StartDate { get; set; }
        public string EndDate { get; set; }
        public bool IsRedeemed { get; set; }
        public string bgimageurl { get; set; }
        public string logoimageurl { get; set; }
        public bool IsPercentage { get; set; }
        public string applicableOn { get; set; }
        public string OfferAdCouponText { get; set; }

        /// <summary>
        /// OfferId and GiftCardNumber are the only members this class adds. Both are plain
        /// auto-properties, and OfferId reads 0 when not set.
        /// </summary>
        public long OfferId { get; set; }
        public string GiftCardNumber { get; set; }
        public string Status
        {
            get { return _Status; }
            set
            {
                if (value == null)
                {
                    _Status = String.Empty;
                }
                else
                {
                    _Status = value;
                }
            }
        }
        public string StatusCode
        {
            get { return _StatusCode; }
            set
            {
                // A null StatusCode is stored as "", matching the other two status strings.
                if (value == null)
                {
                    _StatusCode = String.Empty;
                }
                else
                {
                    _StatusCode = value;
                }
            }
        }
        public string Message
        {
            get { return _Message; }
            set
            {
                if (value == null)
                {
                    _Message = String.Empty;
                }
                else
                {
                    _Message = value;
                }
            }
        }
        #endregion
    }
}
