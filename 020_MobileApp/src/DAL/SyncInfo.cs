/*
 * Records one sync entry for a table name and API name, owned by a user and a parent user, with
 * optional created and updated times and active and deleted flags.
 */
using System;

namespace MobileApp.DAL
{
    public class SyncInfo
    {
        public int SyncId { get; set; }
        public int TableId { get; set; }
        public string TableName { get; set; }
        public DateTime? CreatedOn { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int UserId { get; set; }
        public int ParentUserId { get; set; }
        public string APIName { get; set; }
        public bool IsActive { get; set; }
        public bool IsDeleted { get; set; }
    }
}
