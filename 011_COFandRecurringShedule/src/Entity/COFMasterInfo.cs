/*
 * Links a card-on-file record, a transaction and a recurring schedule, with a success flag and
 * creation time. COFId and RecurringId share their names with the keys of CardONFileInfo and
 * CardONFileRecurring.
 */
namespace COFandRecurringShedule.Entity
{
    using System;
    
    public class COFMasterInfo
    {
        public int CofMasterId { get; set; }
        public Nullable<int> COFId { get; set; }
        public Nullable<int> TransactionId { get; set; }
        public Nullable<int> RecurringId { get; set; }
        public bool IsSucusessOrFailed { get; set; }
        public System.DateTime CreatedDate { get; set; }
    }
}
