/*
 * Has the same row shape as GetEcommercecreTransactionList_Result plus TransactionType, but the
 * two are unrelated types, so turning one into the other needs a property-by-property copy.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class GetEcommercecreTransactionList_Test_Result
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
        /// <summary>
        /// The one column that GetEcommercecreTransactionList_Result lacks.
        /// </summary>
        public string TransactionType { get; set; }
        public string IsVoidedRefunded { get; set; }
    }
}
