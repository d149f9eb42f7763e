/*
 * Record carrying an integer Id, which defaults to 0 until set.
 */
namespace EMVTalrivik.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class TransactionOrderIdDetails
    {
        public int Id { get; set; }
    }
}
