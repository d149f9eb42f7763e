/*
 * Stores one transaction line from an ACH report. It carries store, entity, location and batch
 * ids, the amount and total, account and operation types, transaction and settlement status, dates
 * and customer details. Its nullable long BatchId matches the BatchID type on
 * tblAchProfitStarReportBatch, which holds the batch-level status and total for a store and
 * entity.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace BatchCloseOut.Entities
{
    [Table("tblAchProfitStarReport")]
    public class tblAchProfitStarReport
    {
 
        public int ID { get; set; }
        public int? UserId { get; set; }
        public long? StoreId { get; set; }
        public string StoreKey { get; set; }
        public int? EntityId { get; set; }
        public int? LocationId { get; set; }
        public long? BatchId { get; set; }
        public string EntryType { get; set; }
        public string BatchDescription { get; set; }
        public string Reason { get; set; }
        /// <summary>
        /// Amount and TotalAmount are both nullable decimals kept side by side; nothing here
        /// derives one from the other.
        /// </summary>
        public decimal? Amount { get; set; }
        public string CustomerNumber { get; set; }
        public string PaymentOrigin { get; set; }
        public string AccountType { get; set; }
        public string OperationType { get; set; }
        public string TransactionStatus { get; set; }
        public string SettlementStatus { get; set; }
        public DateTime? EffectiveDate { get; set; }
        public DateTime? TransactionDate { get; set; }
        public string Description { get; set; }
        public string SourceApplication { get; set; }
        public string OriginatingAs { get; set; }
        public string AuthResponse { get; set; }
        public decimal? TotalAmount { get; set; }
        public string ReferenceNumber { get; set; }
        public string TransactionNumber { get; set; }
        /// <summary>
        /// Field1 to Field3 are unnamed string slots whose meaning this class does not fix.
        /// </summary>
        public string Field1 { get; set; }
        public string Field2 { get; set; }
        public string Field3 { get; set; }
        public string DisplayAccountNumber { get; set; }
        public string EmailAddress { get; set; }
        public string NotificationMethod { get; set; }
        public string FaceFeeType { get; set; }

    }
}
