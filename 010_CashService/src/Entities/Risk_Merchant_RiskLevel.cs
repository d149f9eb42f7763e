/*
 * Holds one record keyed only by an integer ID.
 */
namespace CashService.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class Risk_Merchant_RiskLevel
    {
        public int ID { get; set; }
    }
}
