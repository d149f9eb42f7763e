/*
 * Holds a row that pairs an integer Id with a transaction_id string.
 */
namespace DraviVex.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class TBL_WalletPaymentInfo
    {
        public int Id { get; set; }
        public string transaction_id { get; set; }
    }
}
