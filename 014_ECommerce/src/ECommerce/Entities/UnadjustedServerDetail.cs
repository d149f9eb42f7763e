/*
 * Links a transaction and user to a server ID, with a creation time, two master IDs (MasterTxnId
 * is a long), a status code and a settlement flag. Every field but Id is nullable, so null means
 * not set.
 */
namespace ECommerce.Entities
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
        public Nullable<bool> IsSettled { get; set; }
    }
}
