/*
 * Holds one table together with its seating group: table members come first, then the Sg-prefixed
 * seating group members. The table's flags are plain bools, while TableSeatingGroupId and the Sg
 * flags are nullable, so a table with no group can carry nulls on that side.
 */
namespace MobileApp.DAL
{
    using System;
    
    
    public partial class USP_GetSeatingGroupDetails_Result
    {
        public int TableId { get; set; }
        public string MerchantId { get; set; }
        public string CreatedBy { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public Nullable<System.DateTime> ModifiedDate { get; set; }
        public int UserId { get; set; }
        public string TableName { get; set; }
        /// <summary>
        /// Capacity is a plain int, so it reads 0 when not set.
        /// </summary>
        public int Capacity { get; set; }
        public bool IsSubUser { get; set; }
        public bool IsActive { get; set; }
        public bool IsAssigned { get; set; }
        public bool IsDeleted { get; set; }
        public int Parent_UserId { get; set; }
        public Nullable<int> TableSeatingGroupId { get; set; }
        public string AssignedTo { get; set; }
        public Nullable<System.DateTime> SgCreatedDate { get; set; }
        public string SeatingName { get; set; }
        public string SgTableNumber { get; set; }
        public Nullable<bool> SgIsSubUser { get; set; }
        public Nullable<bool> SgIsActive { get; set; }
        public Nullable<bool> SgIsDeleted { get; set; }
    }
}
