/*
 * A plain data record with public get/set properties and no logic. The nullable ints may be
 * absent, while CofMasterId, IsSucusessOrFailed and CreatedDate always hold a value.
 */
namespace BatchCloseOut.Entities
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
