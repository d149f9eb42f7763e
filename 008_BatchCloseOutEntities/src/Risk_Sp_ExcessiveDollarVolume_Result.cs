/*
 * Holds a merchant ID and three nullable doubles, the batch number among them; nothing is derived
 * here.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class Risk_Sp_ExcessiveDollarVolume_Result
    {
        public Nullable<double> PDR_Transaction_AMOUNT { get; set; }
        public Nullable<double> Total_Trans_AMOUNT { get; set; }
        public Nullable<double> Batch_Number { get; set; }
        public string MerchantID { get; set; }
    }
}
