/*
 * Stores a user's ACH store, entity and location identifiers with an active flag and audit fields.
 */
namespace MobileApp.DAL
{
    using System;
    
public class ACHProfitStarDetails
    {
        public int Id { get; set; }
        public Nullable<int> UserId { get; set; }
        public Nullable<long> StoreId { get; set; }
        public string storeKey { get; set; }
        public Nullable<int> entityId { get; set; }
        public Nullable<long> LocationId { get; set; }
        public Nullable<bool> IsActive { get; set; }
        public Nullable<System.DateTime> createddatetime { get; set; }
        public string createdby { get; set; }
    
        /// <summary>
        /// Navigation to the owning User; it is virtual, so a derived proxy can override it.
        /// </summary>
        public virtual User User { get; set; }
    }
}
