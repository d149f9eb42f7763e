/*
 * Row shape for a merchant deposit result: merchant id, optional actual date, batch number, total
 * payout, payment mode and status.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class sp_MerchantDeposit_Result
    {
        public string Merchantid { get; set; }
        public Nullable<System.DateTime> ActualDate { get; set; }
        public Nullable<long> BatchNo { get; set; }
        public Nullable<decimal> TotalPayoutAmt { get; set; }
        public string PaymentMode { get; set; }
        public string Status { get; set; }
    }
}
