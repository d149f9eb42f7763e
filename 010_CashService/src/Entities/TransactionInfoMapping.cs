/*
 * Carries only an integer Id and holds no other data.
 */
namespace CashService.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class TransactionInfoMapping
    {
        public int Id { get; set; }
    }
}
