/*
 * Holds the state of one payment for tip adjustment. The two flags are plain bools that default to
 * false, and TransactionInfoId may be null.
 */
namespace MobileApp.DAL
{
    using System;
    
    
    public partial class usp_GetTipAdjustmentTransaction_Result
    {
        public string ReceiptNumber { get; set; }
        public bool IsTipAdjusted { get; set; }
        public bool IsCaptured { get; set; }
        public string PaymentStatus { get; set; }
        public string TenderType { get; set; }
        public string PaymentMode { get; set; }
        public int Parent_UserId { get; set; }
        public Nullable<int> TransactionInfoId { get; set; }
    }
}
