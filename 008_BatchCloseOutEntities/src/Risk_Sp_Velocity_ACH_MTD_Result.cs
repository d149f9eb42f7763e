/*
 * Same five properties as Risk_Sp_Velocity_ACH_Daily_Result, including the long Trans_Count, in a
 * separate type.
 */
using System;

namespace BatchCloseOut.Entities
{
    public partial class Risk_Sp_Velocity_ACH_MTD_Result
    {
        public string MerchantID { get; set; }
        public Nullable<decimal> Transaction_Amount { get; set; }
        public Nullable<long> Trans_Count { get; set; }
        public string Batch_Number { get; set; }
        public string Batch_Date { get; set; }
    }
}
