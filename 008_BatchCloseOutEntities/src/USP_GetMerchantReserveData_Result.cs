/*
 * Holds one row of reserve data for a merchant and terminal. Both reserve amounts are
 * Nullable<decimal>, so their lifted sum is null if either one is null.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    
    public partial class USP_GetMerchantReserveData_Result
    {
        public string MerchantId { get; set; }
        public string TerminalID { get; set; }
        public bool IsUSBased { get; set; }
        public Nullable<decimal> OpeningBalanceReserve { get; set; }
        public Nullable<decimal> AddToReserve { get; set; }
    }
}
