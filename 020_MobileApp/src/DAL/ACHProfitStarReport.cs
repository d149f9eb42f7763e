/*
 * Captures one transaction event row for an ACH store: store and entity keys, location ids held in
 * a single string, account and check data, payment origin and type, settlement and transaction
 * status, and event timing.
 */
namespace MobileApp.DAL
{
    using System;
    
public class ACHProfitStarReport
    {
        public int ID { get; set; }
        public int UserId { get; set; }
        public Nullable<long> StoreId { get; set; }
        public string storeKey { get; set; }
        public Nullable<int> EntityId { get; set; }
        /// <summary>
        /// locationIds is a single string, so the format for several ids is left to the code that
        /// writes and reads it.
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
        public Nullable<long> OwnerAppReferenceId { get; set; }
        public string OwnerApplication { get; set; }
        public string PaymentOrigin { get; set; }
        public string PaymentType { get; set; }
        public string ReceivingApplication { get; set; }
        public string ReferenceNumber { get; set; }
        public string SettlementStatus { get; set; }
        public string ThirdPartyReferenceNumber { get; set; }
        /// <summary>
        /// TotalAmount is a nullable decimal, so cents stay exact in sums, but a missing amount
        /// must be handled.
        /// </summary>
        public Nullable<decimal> TotalAmount { get; set; }
        public Nullable<System.DateTime> TransactionDateTime { get; set; }
        public string TransactionNumber { get; set; }
        public string TransactionStatus { get; set; }
        /// <summary>
        /// EventDateTime and EventType describe the event behind this row and are kept apart from
        /// TransactionDateTime.
        /// </summary>
        public Nullable<System.DateTime> EventDateTime { get; set; }
        public string EventType { get; set; }
    }
}
