/*
 * Holds one row of a transaction report: the transaction's identity, status, payer account,
 * location, time, amount, custom fields, and owning and receiving applications. Unlike the
 * historical event responses, it has TransactionDateTime but no event time, type, data, return
 * code or notice of change.
 */
using System;

namespace ACHProfitStar.ModelAch
{
    public class GetTransactionReportRespnse
    {
        public string TransactionStatus { get; set; }
        public string PaymentType { get; set; }
        public string NameOnAccount { get; set; }
        public string TransactionNumber { get; set; }
        public string ReferenceNumber { get; set; }
        public string CustomerNumber { get; set; }
        public string OperationType { get; set; }
        public string LocationName { get; set; }
        /// <summary>
        /// TransactionDateTime is non-nullable, so a missing time appears as DateTime.MinValue.
        /// </summary>
        public DateTime TransactionDateTime { get; set; }
        public decimal TotalAmount { get; set; }
        /// <summary>
        /// OwnerAppReferenceId is a long and reads 0 when not set.
        /// </summary>
        public long OwnerAppReferenceId { get; set; }
        public string AuthResponse { get; set; }
        public string PaymentOrigin { get; set; }
        public string SettlementStatus { get; set; }
        public string AccountNumber { get; set; }
        public string CheckNumber { get; set; }
        public string CustField1 { get; set; }
        public string CustField2 { get; set; }
        public string CustField3 { get; set; }
        public string Field1 { get; set; }
        public string Field2 { get; set; }
        public string Field3 { get; set; }
        public string ThirdPartyReferenceNumber { get; set; }
        public string AuditUserName { get; set; }
        public string OwnerApplication { get; set; }
        public string ReceivingApplication { get; set; }
    }
}
