/*
 * Trailer record whose VelteLioId, record number and hash total count are nullable, so null means
 * absent rather than zero.
 */
namespace MobileApp.DAL
{
    using System;
    
    public partial class VelteLioedAcknoledgmentTrailerRecord
    {
        public int GlobalTrailerId { get; set; }
        public Nullable<int> VelteLioId { get; set; }
        public string RECORD_TYPE { get; set; }
        public Nullable<int> RECORD_NUMBER { get; set; }
        public Nullable<int> HASH_TOTAL_COUNT { get; set; }
        public string FILLER { get; set; }
    }
}
