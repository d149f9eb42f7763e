/*
 * Holds one e-commerce transaction row as plain properties. Total is a nullable double, so sums
 * can pick up binary rounding, for example 0.1 + 0.2 gives 0.30000000000000004. IsVoidedRefunded
 * is a string, not a bool, so it must be compared as text.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class GetEcommercecreTransactionList_Result
    {
        public int TransactionID { get; set; }
        public string EMailId { get; set; }
        public string CardNumber { get; set; }
        public int UserId { get; set; }
        public Nullable<System.DateTime> TransactionDateTime { get; set; }
        public string TerminalID { get; set; }
        public int SystemTrace { get; set; }
        public Nullable<double> Total { get; set; }
        public string PaymentMode { get; set; }
        public string CustomerReferenceNumber { get; set; }
        public string Level2Tax { get; set; }
        public string IsVoidedRefunded { get; set; }
    }
}
