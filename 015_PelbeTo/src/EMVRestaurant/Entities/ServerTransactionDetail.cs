/*
 * Entity row linking a server id to one transaction, with its tip and time. TipAmount is a double
 * here, while the split tables use decimal.
 */
namespace EMVRestaurant.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class ServerTransactionDetail
    {
        public string CreatedBy { get; set; }
        public string ServerId { get; set; }
        public double TipAmount { get; set; }
        public System.DateTime TransactionDateTime { get; set; }
        public int TransactionId { get; set; }
    }
}
