/*
 * Links a transaction to a server and a user, with optional master ids, a status and a settled
 * flag.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class UnadjustedServerDetail
    {
        public int Id { get; set; }
        public Nullable<int> TransactionId { get; set; }
        public string ServerId { get; set; }
        public Nullable<int> UserId { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public Nullable<int> MasterId { get; set; }
        public Nullable<long> MasterTxnId { get; set; }
        public Nullable<int> TxnStatus { get; set; }
        /// <summary>
        /// Null is neither true nor false here, so comparing this to false gives false for a null
        /// row.
        /// </summary>
        public Nullable<bool> IsSettled { get; set; }
    }
}
