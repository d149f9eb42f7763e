/*
 * Holds a merchant's nullable decimal amount and nullable long transaction count, with the batch
 * number and date as strings.
 */
using System;

namespace BatchCloseOut.Entities
{
    public partial class Risk_Sp_Velocity_ACH_Daily_Result
    {
        public string MerchantID { get; set; }
        public Nullable<decimal> Transaction_Amount { get; set; }
        public Nullable<long> Trans_Count { get; set; }
        public string Batch_Number { get; set; }
        public string Batch_Date { get; set; }
    }
}
