/*
 * Holds the same twelve batch properties, with the same types, as
 * Payout_BatchDeatilsApproveWith24hour_Result. IsPayOut is a non-nullable bool, so an unset
 * instance reads false, and BatchDateTime reads DateTime.MinValue. Among the non-string values,
 * only TotalAmount, TotalAmountDeposited and BatchDepositedDate can be null.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class Payout_BatchDeatilsApproveWith24hour_Backup_Result
    {
        public long BatchID { get; set; }
        public string MerchantID { get; set; }
        public string TerminalID { get; set; }
        public string MerchantName { get; set; }
        public string MerchantAddress { get; set; }
        public Nullable<decimal> TotalAmount { get; set; }
        public bool IsPayOut { get; set; }
        public string PaymentMode { get; set; }
        public string Auth_on { get; set; }
        public System.DateTime BatchDateTime { get; set; }
        public Nullable<decimal> TotalAmountDeposited { get; set; }
        public Nullable<System.DateTime> BatchDepositedDate { get; set; }
    }
}
