using System;

namespace MobileApp.DAL
{
    /// <summary>
    ///     Defines Entity Frameworks version of the GiftCardMerchantLinkup class
    /// </summary>
    public class GiftCardMerchantLinkUp
    {
        /// <summary>
        /// Property Id
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Property GiftCardId
        /// </summary>
        public Nullable<int> GiftCardId { get; set; }

        /// <summary>
        /// Property GiftCardNumber
        /// </summary>
        public string GiftCardNumber { get; set; }

        /// <summary>
        /// Property MerchantId
        /// </summary>
        public string MerchantId { get; set; }

        /// <summary>
        /// Property CreateDate
        /// </summary>
        public Nullable<System.DateTime> CreateDate { get; set; }

        /// <summary>
        /// Property IsDeleted
        /// </summary>
        public bool IsDeleted { get; set; }
    }
}
