using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace MobileApp.DAL
{
    // <summary>
    ///     Defines Entity Frameworks version of the GiftCardMerchantAccounts class
    /// </summary>
    public class GiftCardMerchantAccount
    {
        /// <summary>
        ///     Constructor
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public GiftCardMerchantAccount()
        {
            // Starts with an empty set so new accounts can have merchants added without a null
            // check; Entity Framework replaces it on load when lazy loading is on, since the
            // property is virtual.
            GiftCardMerchants = new HashSet<GiftCardMerchants>();
        }

        /// <summary>
        /// Property AccountId
        /// </summary>
        public int AccountId { get; set; }

        /// <summary>
        /// Property AccountNumber
        /// </summary>
        public string AccountNumber { get; set; }

        /// <summary>
        /// Property CreatedDate
        /// </summary>
        public Nullable<System.DateTime> CreatedDate { get; set; }

        /// <summary>
        /// Virtual ICollection for GiftCardMerchants 
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public virtual ICollection<GiftCardMerchants> GiftCardMerchants { get; set; }
    }
}
