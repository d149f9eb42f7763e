/*
 * Records a tip amount for a server id on one transaction id. TransactionDateTime is not nullable,
 * so an unset value reads DateTime.MinValue.
 */
namespace EMVTalrivik.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class ServerTransactionDetail
    {
        public int ID { get; set; }
        public int TransactionId { get; set; }
        public string ServerId { get; set; }
        public double TipAmount { get; set; }
        public System.DateTime TransactionDateTime { get; set; }
        public string CreatedBy { get; set; }
    }
}
