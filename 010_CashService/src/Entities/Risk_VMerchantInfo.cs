/*
 * Holds one row that carries just a merchant ID string.
 */
namespace CashService.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class Risk_VMerchantInfo
    {
        public string MerchantID { get; set; }
    }
}
