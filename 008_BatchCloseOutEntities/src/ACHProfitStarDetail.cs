/*
 * Carries one user's account settings: nullable store, entity and location ids, a store key, an
 * active flag, and who created the row and when.
 */
using System;

namespace BatchCloseOut.Entities
{
    /// <summary>
    /// Description: Class to hold ACH ProfitStar Detail.
    /// </summary>
    public class ACHProfitStarDetail
    {
        public int Id { get; set; }

        public int? UserId { get; set; }

        public long? StoreId { get; set; }

        public string storeKey { get; set; }

        public int? entityId { get; set; }

        public long? LocationId { get; set; }

        public bool? IsActive { get; set; }

        public DateTime? createddatetime { get; set; }

        public string createdby { get; set; }

        /// <summary>
        /// Virtual, so a subclass can override it; nothing here assigns it, so it stays null until
        /// set.
        /// </summary>
        public virtual User User { get; set; }
    }
}
