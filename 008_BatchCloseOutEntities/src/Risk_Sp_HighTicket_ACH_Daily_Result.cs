/*
 * Holds a merchant's transaction amount as a nullable decimal, with the batch number and batch
 * date kept as strings.
 */
using System;

namespace BatchCloseOut.Entities
{
    public partial class Risk_Sp_HighTicket_ACH_Daily_Result
    {
        public string MerchantID { get; set; }
        public Nullable<decimal> Transaction_Amount { get; set; }
        public string Batch_Number { get; set; }
        public string Batch_Date { get; set; }
    }
}
