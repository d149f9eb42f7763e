/*
 * Holds one merchant batch total: a nullable amount, two nullable long counts and an average, with
 * the batch number and date kept as strings.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class Risk_Sp_AverageTicket_ACH_Daily_Result
    {
        public string MerchantID { get; set; }

        public Nullable<decimal> Transaction_Amount { get; set; }

        public Nullable<long> Trans_Count { get; set; }

        public Nullable<long> Giact_Count { get; set; }

        public Nullable<decimal> AvgVolume { get; set; }

        public string Batch_Number { get; set; }

        public string Batch_Date { get; set; }
    }
}
