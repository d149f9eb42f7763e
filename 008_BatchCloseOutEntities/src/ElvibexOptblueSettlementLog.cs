/*
 * Records one settlement entry with a non-nullable decimal TotalAmount that defaults to 0, and a
 * string ElvibexTransactionID kept apart from the long TransactionID.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class ElvibexOptblueSettlementLog
    {
        public long OptBlueLogID { get; set; }
        public long TransactionID { get; set; }
        public DateTime CreatedDate { get; set; }
        public decimal TotalAmount { get; set; }
        public long MerchantID { get; set; }
        public string ElvibexTransactionID { get; set; }
        public string Posdata { get; set; }
    }
}
