/*
 * Tracks a file name with an optional availability flag and a creation time.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class Risk_CheckDFMFile
    {
        public int ID { get; set; }
        public string FileName { get; set; }
        public bool? IsAvailable { get; set; }
        public DateTime? CreatedOn { get; set; }
    }
}
