/*
 * One row of TableAssignDetailResponse. Ids, merchant, table, assignee and dates are all strings,
 * so any date parsing is left to the reader, and UserId is the only numeric field beside three
 * flags.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class TableAssignDetailResponseData
    {
        public string Id { get; set; }
        public string MerchantId { get; set; }
        public string CreatedBy { get; set; }
        public string CreatedDate { get; set; }
        public string ModifiedDate { get; set; }
        public string TableID { get; set; }
        public bool IsAssigned { get; set; }
        public bool IsSubUser { get; set; }
        public bool IsActive { get; set; }
        public string AssignedTo { get; set; }
        public string FirstName { get; set; }
        public int UserId { get; set; }
        public string LastName { get; set; }
    }
}
