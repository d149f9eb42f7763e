/*
 * The sale's codes, status, ID, auth code and trace are strings and its amount is decimal. CofID
 * and RecurringID are ints that read 0 until they are set.
 */
using System;

namespace COFandRecurringShedule.Models
{
    /// <summary>
    /// Result of CardOnFileWithRecurring: the sale's fields and what was saved.
    /// </summary>
    public class COFResponse
    {
        public string StatusCode { get; set; }
        public string TransactionStatus { get; set; }
        public string TransactionId { get; set; }
        public string AuthCode { get; set; }
        public string SystemTrace { get; set; }
        public decimal TransactionAmount { get; set; }
        public int CofID { get; set; }
        /// <summary>
        /// CoFStatus and RecurringStatus report the card and schedule saves apart from
        /// TransactionStatus.
        /// </summary>
        public string CoFStatus { get; set; }
        public int RecurringID { get; set; }
        public string RecurringStatus { get; set; }
    }
}
