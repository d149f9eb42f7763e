/*
 * Carries only an integer ID and holds no other data.
 */
namespace CashService.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class TransactionResponse
    {
        public int ID { get; set; }
    }
}
