/*
 * Holds one batch row: a required int ID and long BatchNumber, text date and status fields, and
 * optional amount, count, day and time values.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class Risk_Sp_GetApprovedBatches_Result
    {
        public int ID { get; set; }
        /// <summary>
        /// BatchDateTime and PayoutDateTime are strings, so any date comparison needs parsing
        /// first; Auth_on is the only DateTime.
        /// </summary>
        public string BatchDateTime { get; set; }
        public string IndustryType { get; set; }
        public string MerchantID { get; set; }
        public string TerminalId { get; set; }
        public string isverify { get; set; }
        public string ApprovalRemarks { get; set; }
        public string MerchantName { get; set; }
        public Nullable<int> days { get; set; }
        public string FirstName { get; set; }
        public Nullable<System.DateTime> Auth_on { get; set; }
        public long BatchNumber { get; set; }
        public Nullable<decimal> BatchAmount { get; set; }
        public string PayoutDateTime { get; set; }
        public string Country { get; set; }
        public Nullable<int> TransactionCount { get; set; }
        public Nullable<System.TimeSpan> AutoHostTime { get; set; }
    }
}
