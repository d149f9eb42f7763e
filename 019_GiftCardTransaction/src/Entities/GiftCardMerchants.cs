/*
 * One merchant entry under an account: AccountId holds the account key and GiftCardMerchantAccount
 * navigates back to it, alongside merchant type, terminal id and a nullable secondary flag.
 */
using System;

namespace GiftCardTransaction.Entities
{
    public class GiftCardMerchants
    {
        public int Id { get; set; }
        public int AccountId { get; set; }
        public string MerchantId { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public Nullable<bool> IsSecondary { get; set; }
        public string MerchantType { get; set; }
        public string TerminalId { get; set; }
        public virtual GiftCardMerchantAccount GiftCardMerchantAccount { get; set; }
    }
}
