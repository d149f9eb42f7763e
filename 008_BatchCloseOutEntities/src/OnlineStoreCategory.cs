namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class OnlineStoreCategory
    {
        public long ID { get; set; }
        public long MerchantId { get; set; }
        /// <summary>
        /// These flags are non-null, while the last two website flags are nullable and can be
        /// unset.
        /// </summary>
        public bool IsWebsite { get; set; }
        public bool IsAlreadyShoppingCart { get; set; }
        public bool IsWordPressWebsite { get; set; }
        public string ShoppingCartName { get; set; }
        /// <summary>
        /// Nullable, so a category may be absent.
        /// </summary>
        public Nullable<int> PaymentCategoryId { get; set; }
        public string WebsiteName { get; set; }
        public Nullable<bool> IsInterestedInWebsite { get; set; }
        public Nullable<bool> Iswebsitestatus { get; set; }
    }
}
