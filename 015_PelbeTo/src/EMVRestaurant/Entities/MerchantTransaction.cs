/*
 * Entity row holding a merchant's highest ticket value. HighestTicket is nullable, so a merchant
 * row can exist without one.
 */
namespace EMVRestaurant.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class MerchantTransaction
    {
        public long ID { get; set; }
        public long MerchantId { get; set; }
        public Nullable<int> HighestTicket { get; set; }
    }
}
