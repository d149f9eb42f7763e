/*
 * Links a gift card, by optional id and by number, to a merchant id string, with a creation date
 * and a non-nullable IsDeleted flag.
 */
using System;

namespace GiftCardTransaction.Entities
{
    public class GiftCardMerchantLinkUp
    {
        public int Id { get; set; }
        public Nullable<int> GiftCardId { get; set; }
        public string GiftCardNumber { get; set; }
        public string MerchantId { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public bool IsDeleted { get; set; }
    }
}
