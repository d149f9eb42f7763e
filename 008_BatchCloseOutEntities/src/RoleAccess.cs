/*
 * Records one module access flag for a role, together with audit fields.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class RoleAccess
    {
        public int ID { get; set; }
        public string Module { get; set; }
        public int RoleId { get; set; }
        public bool HasAccess { get; set; }
        public int CreatedBy { get; set; }
        public DateTime CreatedOn { get; set; }
        public int ModifiedBy { get; set; }
        public DateTime ModifiedOn { get; set; }
        public bool IsDelete { get; set; }

        /// <summary>
        /// Stored independently of RoleId, and nothing here keeps the two in agreement.
        /// </summary>
        public virtual Role Role { get; set; }
    }
}
