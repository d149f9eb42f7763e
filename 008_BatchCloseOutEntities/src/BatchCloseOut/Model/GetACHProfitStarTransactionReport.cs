/*
 * Models one transaction event row of an ACH report. It mixes typed values such as amount, event
 * time and status strings with object-typed fields whose shape the class leaves open.
 */
using System;

namespace BatchCloseOut.Model
{
    public class GetACHProfitStarTransactionReport
    {
        /// <summary>
        /// Typed as object, so whatever value a deserializer assigns is kept untyped and callers
        /// must cast or convert it.
        /// </summary>
        public object AccountNumber { get; set; }

        public object AuditUserName { get; set; }

        public object AuthResponse { get; set; }

        public object CheckNumber { get; set; }

        public object CustField1 { get; set; }

        public object CustField2 { get; set; }

        public object CustField3 { get; set; }

        public string CustomerNumber { get; set; }

        /// <summary>
        /// A string form kept next to EventDateTime, and the class does not derive either one from
        /// the other.
        /// </summary>
        public string EventDatastring { get; set; }

        public DateTime EventDateTime { get; set; }

        public string EventType { get; set; }

        public object Field1 { get; set; }

        public object Field2 { get; set; }

        public object Field3 { get; set; }

        public string LocationName { get; set; }

        public string NameOnAccount { get; set; }

        public object Notice_Of_Change { get; set; }

        public string OperationType { get; set; }

        /// <summary>
        /// A non-nullable int, so an absent value reads as 0.
        /// </summary>
        public int OwnerAppReferenceId { get; set; }

        public object OwnerApplication { get; set; }

        public object PaymentOrigin { get; set; }

        public string PaymentType { get; set; }

        public object ReceivingApplication { get; set; }

        public string ReferenceNumber { get; set; }

        public object ReturnCode { get; set; }

        public string SettlementStatus { get; set; }

        public object ThirdPartyReferenceNumber { get; set; }

        /// <summary>
        /// A double, unlike the decimal amounts in the other entities, so convert it before
        /// combining the two.
        /// </summary>
        public double TotalAmount { get; set; }

        public string TransactionNumber { get; set; }

        public string TransactionStatus { get; set; }
    }
}
