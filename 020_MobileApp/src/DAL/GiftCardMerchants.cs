namespace MobileApp.DAL
{
    using System;

    /// <summary>
    ///     Defines Entity Frameworks version of the GiftCardMerchants class
    /// </summary>
    public class GiftCardMerchants
    {
        /// <summary>
        /// Property Id
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Property AccountId
        /// </summary>
        public int AccountId { get; set; }

        /// <summary>
        /// Property MerchantId
        /// </summary>
        public string MerchantId { get; set; }

        /// <summary>
        /// Property CreatedDate
        /// </summary>
        public Nullable<System.DateTime> CreatedDate { get; set; }

        /// <summary>
        /// Property IsSecondary
        /// </summary>
        public Nullable<bool> IsSecondary { get; set; }

        /// <summary>
        /// Property MerchantType
        /// </summary>
        public string MerchantType { get; set; }

        /// <summary>
        /// Property TerminalId
        /// </summary>
        public string TerminalId { get; set; }

        /// <summary>
        /// Property GiftCardMerchantAccount
        /// </summary>
        public virtual GiftCardMerchantAccount GiftCardMerchantAccount { get; set; }
    }
}
