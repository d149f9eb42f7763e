/*
 * Holds one record keyed only by a long ID.
 */
namespace CashService.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class PricingType
    {
        public long ID { get; set; }
    }
}
