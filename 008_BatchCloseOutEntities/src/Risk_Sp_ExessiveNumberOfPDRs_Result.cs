/*
 * Holds a merchant ID with a count and a batch number, both stored as nullable doubles.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class Risk_Sp_ExessiveNumberOfPDRs_Result
    {
        public Nullable<double> C__PDR_Transaction { get; set; }
        public Nullable<double> Batch_Number { get; set; }
        public string MerchantID { get; set; }
    }
}
