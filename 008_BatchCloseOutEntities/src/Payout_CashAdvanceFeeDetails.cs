/*
 * Records the cash advance fee charged for one merchant and batch, both identified by strings. The
 * fee and both dates are nullable.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class Payout_CashAdvanceFeeDetails
    {
        public int Id { get; set; }
        public string MerchantId { get; set; }
        public string BatchId { get; set; }
        public Nullable<decimal> CashAdvance_FeeCharged { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public Nullable<System.DateTime> ModifiedDate { get; set; }
    }
}
