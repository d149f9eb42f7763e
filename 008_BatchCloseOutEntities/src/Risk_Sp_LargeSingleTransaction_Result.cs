/*
 * Same four properties as Risk_Sp_HighTicket_ACH_Daily_Result: a merchant ID, a nullable decimal
 * amount, and the batch number and date as strings.
 */
using System;

namespace BatchCloseOut.Entities
{
    public partial class Risk_Sp_LargeSingleTransaction_Result
    {
        public string MerchantID { get; set; }
        public Nullable<decimal> Transaction_Amount { get; set; }
        public string Batch_Number { get; set; }
        public string Batch_Date { get; set; }
    }
}
