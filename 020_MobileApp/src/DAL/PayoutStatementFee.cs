/*
 * Represents one fee line of a payout statement: date, type, description, volume, rate and total
 * as strings, with merchant, terminal and period fields.
 */
namespace MobileApp.DAL
{
    using System;
    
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
        /// <summary>
        /// UserID and DateOfInsert are the only typed values besides ID, and both are nullable.
        /// </summary>
        public Nullable<int> UserID { get; set; }
        public Nullable<System.DateTime> DateOfInsert { get; set; }
        public string TerminalID { get; set; }
        public string Transactions { get; set; }
    }
}
