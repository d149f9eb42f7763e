/*
 * Holds one record that links an optional COFId or AOFId to a transaction or a recurring entry,
 * with a bool outcome flag, a creation time and a text ACH transaction id.
 */
namespace MobileApp.DAL
{
    using System;
    
    public partial class COFMasterInfo
    {
        public int CofMasterId { get; set; }
        public Nullable<int> COFId { get; set; }
        public Nullable<int> TransactionId { get; set; }
        public Nullable<int> RecurringId { get; set; }
        public bool IsSucusessOrFailed { get; set; }
        public System.DateTime CreatedDate { get; set; }
        public string AchTransactionId { get; set; }
        public Nullable<int> AOFId { get; set; }
    }
}
