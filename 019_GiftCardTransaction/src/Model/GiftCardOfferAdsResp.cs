/*
 * Holds the fields of one gift card offer ad as settable properties. Status, StatusCode and
 * Message can never read as null: their backing fields start as empty strings, and each setter
 * stores an empty string in place of null, so callers can compare them without a null check. Every
 * other property is a plain auto-property with no checks.
 */
using System;

namespace GiftCardTransaction.Model
{
    public class GiftCardOfferAdsResp
    {
        #region Private Members
        /// <summary>
        /// Starting the field as empty means Status reads as "" even if it was never assigned.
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
        /// <summary>
        /// The amounts are nullable decimals, so null (not set) stays distinct from 0.
        /// </summary>
        public decimal? AssignedAmount { get; set; }
        public decimal? OrderAmount { get; set; }
        public decimal? MaxDiscount { get; set; }
        public int? CreatedBy { get; set; }
        /// <summary>
        /// Dates are kept as strings; this class does no parsing or format check on them.
        /// </summary>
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
        public string Status
        {
            get { return _Status; }
            set
            {
                // Assigning null stores "", so after Status = null a read gives "" rather than
                // null.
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
