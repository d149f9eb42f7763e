/*
 * Flat record of one ACH transaction event as reported back. It holds store, entity and location
 * keys, account and check numbers, and customer and custom fields. It also carries payment origin
 * and type, settlement and transaction status, the amount, and the transaction and event
 * timestamps. Every value-type field except ID and UserId is nullable, so a missing report value
 * is stored as null rather than zero.
 */
using System;

namespace BatchCloseOut.Entities
{
    /// <summary>
    /// Description: Class to hold ACH ProfitStar report.
    /// </summary>
    public class ACHProfitStarReport
    {
        public int ID { get; set; }

        public int UserId { get; set; }

        public long? StoreId { get; set; }

        public string storeKey { get; set; }

        public int? EntityId { get; set; }

        /// <summary>
        /// Kept as one string rather than a number; nothing here splits or parses it.
        /// </summary>
        public string locationIds { get; set; }

        public string AccountNumber { get; set; }

        public string AuditUserName { get; set; }

        public string AuthResponse { get; set; }

        public string CheckNumber { get; set; }

        public string CustField1 { get; set; }

        public string CustField2 { get; set; }

        public string CustField3 { get; set; }

        public string CustomerNumber { get; set; }

        public string Field1 { get; set; }

        public string Field2 { get; set; }

        public string Field3 { get; set; }

        public string LocationName { get; set; }

        public string NameOnAccount { get; set; }

        public string OperationType { get; set; }

        public long? OwnerAppReferenceId { get; set; }

        public string OwnerApplication { get; set; }

        public string PaymentOrigin { get; set; }

        public string PaymentType { get; set; }

        public string ReceivingApplication { get; set; }

        public string ReferenceNumber { get; set; }

        public string SettlementStatus { get; set; }

        public string ThirdPartyReferenceNumber { get; set; }

        /// <summary>
        /// Decimal, which keeps currency amounts exact where a double would round.
        /// </summary>
        public decimal? TotalAmount { get; set; }

        public DateTime? TransactionDateTime { get; set; }

        public string TransactionNumber { get; set; }

        public string TransactionStatus { get; set; }

        public DateTime? EventDateTime { get; set; }

        public string EventType { get; set; }
    }
}
