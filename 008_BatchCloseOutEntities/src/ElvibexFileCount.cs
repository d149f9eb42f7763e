using System;

namespace BatchCloseOut.Entities
{
    /// <summary>
    /// Description: Class to hold the Elvibex file count.
    /// </summary>
    public class ElvibexFileCount
    {
        public int ElvibexFileId { get; set; }

        /// <summary>
        /// The sequence number is stored as text; ordering on it is by string, not by number.
        /// </summary>
        public string SequenceNumber { get; set; }

        public string ElvibexFileName { get; set; }

        /// <summary>
        /// Nullable creation date.
        /// </summary>
        public DateTime? CreatdDate { get; set; }
    }
}
