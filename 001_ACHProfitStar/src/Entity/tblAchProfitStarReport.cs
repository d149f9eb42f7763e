/*
 * Stores one transaction report record as plain properties. It holds owner and store identifiers,
 * a batch id, entry type, amounts, status fields, dates, reference numbers, three generic text
 * fields and notification details. Nearly every value is nullable or a string, so a partly filled
 * record is valid at the type level.
 */
namespace ACHProfitStar.Entity
{
    using System;
    
    public partial class tblAchProfitStarReport
    {
        /// <summary>
        /// ID is the only non-nullable number; every other numeric and date field here may be null.
        /// </summary>
        public int ID { get; set; }
        public Nullable<int> UserId { get; set; }
        public Nullable<long> StoreId { get; set; }
        public string StoreKey { get; set; }
        public Nullable<int> EntityId { get; set; }
        public Nullable<int> LocationId { get; set; }
        /// <summary>
        /// Same type as BatchID in tblAchProfitStarReportBatch, so the two compare without casts;
        /// no navigation property links them here.
        /// </summary>
        public Nullable<long> BatchId { get; set; }
        public string EntryType { get; set; }
        public string BatchDescription { get; set; }
        public string Reason { get; set; }
        /// <summary>
        /// Amount and TotalAmount are separate nullable decimals; nothing here derives one from the
        /// other or keeps them equal.
        /// </summary>
        public Nullable<decimal> Amount { get; set; }
        public string CustomerNumber { get; set; }
        public string PaymentOrigin { get; set; }
        public string AccountType { get; set; }
        public string OperationType { get; set; }
        public string TransactionStatus { get; set; }
        public string SettlementStatus { get; set; }
        public Nullable<System.DateTime> EffectiveDate { get; set; }
        public Nullable<System.DateTime> TransactionDate { get; set; }
        public string Description { get; set; }
        public string SourceApplication { get; set; }
        public string OriginatingAs { get; set; }
        public string AuthResponse { get; set; }
        public Nullable<decimal> TotalAmount { get; set; }
        public string ReferenceNumber { get; set; }
        public string TransactionNumber { get; set; }
        /// <summary>
        /// Field1 to Field3 are plain strings whose meaning this class does not fix.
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
