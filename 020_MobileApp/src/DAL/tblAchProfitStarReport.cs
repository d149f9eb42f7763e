/*
 * Holds one ACH transaction line for a report: the store, entity, location and batch it belongs
 * to, along with amounts, account and operation types, transaction and settlement status, dates,
 * reference numbers and notification details. Every member except ID is nullable or a string, so a
 * partial row can be stored without default values.
 */
using System;

namespace MobileApp.DAL
{
    public class tblAchProfitStarReport
    {
        public int ID { get; set; }
        public int? UserId { get; set; }
        public long? StoreId { get; set; }
        public string StoreKey { get; set; }
        public int? EntityId { get; set; }
        public int? LocationId { get; set; }
        /// <summary>
        /// Same type, long?, as BatchID on tblAchProfitStarReportBatch, so the two can be compared
        /// directly.
        /// </summary>
        public long? BatchId { get; set; }
        public string EntryType { get; set; }
        public string BatchDescription { get; set; }
        public string Reason { get; set; }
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
        /// <summary>
        /// Kept apart from Amount; both are nullable decimals.
        /// </summary>
        public decimal? TotalAmount { get; set; }
        public string ReferenceNumber { get; set; }
        public string TransactionNumber { get; set; }
        public string Field1 { get; set; }
        public string Field2 { get; set; }
        public string Field3 { get; set; }
        public string DisplayAccountNumber { get; set; }
        public string EmailAddress { get; set; }
        public string NotificationMethod { get; set; }
        public string FaceFeeType { get; set; }
    }
}
