/*
 * One refund-list row: transaction id, email, card number, user, time, terminal, system trace and
 * total. Only the date and Total may be null.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class GetTransactionRefundList_Result
    {
        public int TransactionID { get; set; }
        public string EMailId { get; set; }
        public string CardNumber { get; set; }
        public int UserId { get; set; }
        public Nullable<System.DateTime> TransactionDateTime { get; set; }
        public string TerminalID { get; set; }
        public int SystemTrace { get; set; }
        public Nullable<double> Total { get; set; }
    }
}
