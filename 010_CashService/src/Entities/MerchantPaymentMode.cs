/*
 * Holds a merchant's fast fund charge as text and a nullable decimal minimum fee, keyed by ID.
 */
namespace CashService.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class MerchantPaymentMode
    {
        public long ID { get; set; }
        public string FastFundCharge { get; set; }
        public long MerchantId { get; set; }
        public Nullable<decimal> MinimumFee { get; set; }
    }
}
