/*
 * One transaction detail row: its ID, tender type, nullable total amount, and IVU number with draw
 * info.
 */
namespace CashService.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class GetTransactionDetailsByID_Result
    {
        public string IVUDrawInfo { get; set; }
        public string IVUNumber { get; set; }
        public Nullable<double> TotalAmount { get; set; }
        public int TransactionID { get; set; }
        public string TenderType { get; set; }
    }
}
