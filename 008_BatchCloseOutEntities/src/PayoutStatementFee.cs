/*
 * Holds one fee line of a merchant statement, with date, type, description, volume, rate, total
 * and transaction count all stored as text. Its first six text properties match
 * Payout_FeeCharge_Result by name. Besides ID, only UserID and DateOfInsert are not strings, and
 * both are nullable.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class PayoutStatementFee
    {
        public int ID { get; set; }
        public string Date { get; set; }
        public string Type { get; set; }
        public string Description { get; set; }
        public string Volume { get; set; }
        public string Rate { get; set; }
        public string Total { get; set; }
        public string MerchantID { get; set; }
        public string StartDate { get; set; }
        public string EndDate { get; set; }
        public string MerchantType { get; set; }
        public int? UserID { get; set; }
        public DateTime? DateOfInsert { get; set; }
        public string TerminalID { get; set; }
        public string Transactions { get; set; }
    }
}
