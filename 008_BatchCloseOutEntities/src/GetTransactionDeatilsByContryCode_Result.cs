/*
 * One row of batch number, merchant, country code, mode and user, with a nullable total and a
 * nullable per-row amount. BatchNumber is a plain long and defaults to 0.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class GetTransactionDeatilsByContryCode_Result
    {
        public long BatchNumber { get; set; }
        public Nullable<decimal> TotalAmount { get; set; }
        public Nullable<decimal> Amount { get; set; }
        public string MerchantID { get; set; }
        public string CountryCode { get; set; }
        public string Mode { get; set; }

        public Nullable<int> UserId { get; set; }
    }
}
