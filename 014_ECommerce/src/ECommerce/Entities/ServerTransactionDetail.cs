/*
 * Records a tip against a transaction, with a required int TransactionId and an optional
 * UaTransactionId.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace ECommerce.Entities
{
    public partial class ServerTransactionDetail
    {
        public int ID { get; set; }
        public string ServerId { get; set; }
        public int TransactionId { get; set; }
        public double TipAmount { get; set; }
        /// <summary>
        /// Not nullable, so a record whose time is never set holds DateTime.MinValue.
        /// </summary>
        public System.DateTime TransactionDateTime { get; set; }
        public string CreatedBy { get; set; }
        public Nullable<int> UaTransactionId { get; set; }
    }
}
