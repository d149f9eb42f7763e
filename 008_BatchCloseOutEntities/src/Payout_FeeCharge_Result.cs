/*
 * Holds one fee line with date, type, description, volume, rate and total, all stored as text.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class Payout_FeeCharge_Result
    {
        public string Date { get; set; }
        public string Type { get; set; }
        public string Description { get; set; }
        public string Volume { get; set; }
        public string Rate { get; set; }
        public string Total { get; set; }
    }
}
