/*
 * Single table record returned in TableDetailsResponse. Unlike TableAssignDetailResponseData, its
 * dates are DateTime rather than strings. Capacity and UserID stay strings while ParentUserId is
 * an int, and Usertabledata nests a list of UserTableData entries.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class TableDetailsResponseData
    {
        public string Id { get; set; }
        public string CreatedBy { get; set; }
        public string TableNumber { get; set; }
        public string Capacity { get; set; }
        public bool Status { get; set; }
        public DateTime CreatedDate { get; set; }
        public DateTime ModifiedDate { get; set; }
        public bool IsActive { get; set; }
        public string UserID { get; set; }
        public int ParentUserId { get; set; }
        public bool IsSubUser { get; set; }
        public string MerchantId { get; set; }
        public bool IsAssigned { get; set; }
        public List<UserTableData> Usertabledata { get; set; }
    }
}
