/*
 * Carries one gift card row for a user; expiry, CVV, both amounts and the assigned flag are
 * nullable, so a missing value stays null rather than zero.
 */
namespace WCFRetailApi.APIEntitiy
{
    using System;
    
    public class BindGiftCardDetail_Result
    {
        public long ID { get; set; }
        public long UserID { get; set; }
        public string GiftCardNumber { get; set; }
        public Nullable<int> GiftCardExpiry { get; set; }
        public Nullable<int> GiftCardCVV { get; set; }
        public Nullable<decimal> AssignedAmount { get; set; }
        public Nullable<decimal> BalanceAmount { get; set; }
        public Nullable<bool> IsAssigned { get; set; }
    }
}
