/*
 * Describes the reply to a refund request. It holds a Refund record for the new refund and an
 * OriginalTransaction record for the payment that the refund was made against. Both are filled by
 * whatever builds the reply. Amounts are doubles and dates are plain strings, so any parsing or
 * rounding happens in the code that reads them.
 */
using System.Collections.Generic;

namespace MobileApp.Model.AthmovilModel
{
    public class SetATHMovilRefundResponse
    {
        public Refund refund { get; set; }
        public OriginalTransaction originalTransaction { get; set; }
    }

    public class OriginalTransaction
    {
        public string transactionType { get; set; }
        public string status { get; set; }
        public string date { get; set; }
        public string referenceNumber { get; set; }
        public int dailyTransactionID { get; set; }
        public string name { get; set; }
        public string phoneNumber { get; set; }
        public string email { get; set; }
        public string message { get; set; }
        public double total { get; set; }
        public double tax { get; set; }
        public double subtotal { get; set; }
        public double fee { get; set; }
        public double netAmount { get; set; }
        /// <summary>
        /// Kept beside total, so a reader can compare how much of the original total has been
        /// refunded so far.
        /// </summary>
        public double totalRefundedAmount { get; set; }
        public string metadata1 { get; set; }
        public string metadata2 { get; set; }
        /// <summary>
        /// List of Item records that stays null until it is assigned.
        /// </summary>
        public List<Item> items { get; set; }
    }

    public class Refund
    {
        public string transactionType { get; set; }
        public string status { get; set; }
        public double refundedAmount { get; set; }
        public string date { get; set; }
        public string referenceNumber { get; set; }
        public int dailyTransactionID { get; set; }
        public string name { get; set; }
        public string phoneNumber { get; set; }
        public string email { get; set; }
    }
}
