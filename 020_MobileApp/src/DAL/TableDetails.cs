/*
 * Describes a seating table that belongs to a merchant and user, with its name, capacity, optional
 * seating group, assignment and payment flags, and optional created and modified times.
 */
using System;

namespace MobileApp.DAL
{
    public class TableDetails
    {
        public int Id { get; set; }
        public string MerchantId { get; set; }
        public DateTime? CreatedDate { get; set; }
        public DateTime? ModifiedDate { get; set; }
        public string CreatedBy { get; set; }
        public int UserId { get; set; }
        public int Parent_UserId { get; set; }
        public string TableName { get; set; }
        public int Capacity { get; set; }
        public bool IsSubUser { get; set; }
        public bool IsActive { get; set; }        
        public bool IsAssigned { get; set; }
        public bool IsDeleted { get; set; }
        public int? SeatingGroupId { get; set; }
        public string AssignedTo { get; set; }
        /// <summary>
        /// Nullable and separate from Capacity, so a row can have no value here while Capacity
        /// still holds one.
        /// </summary>
        public int? Update_Capacity { get; set; }
        public bool IsFullPaid { get; set; }
        public bool IsAlreadyClaimedOnce { get; set; }

    }
}
