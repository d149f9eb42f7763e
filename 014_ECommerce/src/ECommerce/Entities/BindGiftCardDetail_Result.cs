/*
 * Carries one gift card row bound to a user. The PIN, the assigned amount and the assigned flag
 * are nullable, so a row can leave them unset.
 */
using System;

namespace ECommerce.Entities
{
    public class BindGiftCardDetail_Result
    {
        public long ID { get; set; }
        public long UserID { get; set; }
        public string GiftCardNumber { get; set; }
        public Nullable<int> GiftCardPin { get; set; }
        public Nullable<decimal> AssignedAmount { get; set; }
        public Nullable<bool> IsAssigned { get; set; }
    }
}
