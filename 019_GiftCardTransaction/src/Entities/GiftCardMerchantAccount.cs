/*
 * Models an account number that groups merchant entries through the GiftCardMerchants collection.
 */
using System;
using System.Collections.Generic;

namespace GiftCardTransaction.Entities
{
    public class GiftCardMerchantAccount
    {
        public GiftCardMerchantAccount()
        {
            // Starts with an empty HashSet, so the collection is never null on a new instance.
            this.GiftCardMerchants = new HashSet<GiftCardMerchants>();
        }

        public int AccountId { get; set; }
        public string AccountNumber { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }

        public virtual ICollection<GiftCardMerchants> GiftCardMerchants { get; set; }
    }
}
