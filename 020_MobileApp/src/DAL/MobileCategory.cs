/*
 * Holds one category row: a display name, a colour code, a nullable OrderId, an IsActive flag and
 * a long ID, plus nullable creator and modifier ids and timestamps.
 */
namespace MobileApp.DAL
{
    using System;
    using System.Collections.Generic;
    
    public partial class MobileCategory
    {
        public string CategoryName { get; set; }
        public Nullable<int> CreatedBy { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public bool IsActive { get; set; }
        public Nullable<System.DateTime> ModifiedDate { get; set; }
        public Nullable<int> ModifiedBy { get; set; }
        public long ID { get; set; }
        public string ColorCode { get; set; }
        /// <summary>
        /// OrderId is nullable, so a category can carry no order value, and any sort on it has to
        /// place the nulls somewhere.
        /// </summary>
        public Nullable<int> OrderId { get; set; }
    }
}
