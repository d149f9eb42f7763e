/*
 * Flat table history record, not wrapped in an envelope. Update_Capacity, SeatingGroupId and
 * Parent_UserId are nullable ints, so an unset value stays null rather than becoming 0, while
 * Capacity and UserId are plain ints that default to 0. Dates are kept as strings.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class TableHistoryDetailResponse
    {
        public int Id { get; set; }
        public string TableNumber { get; set; }
        public bool IsFullPaid { get; set; }
        public int? Update_Capacity { get; set; }
        public int Capacity { get; set; }
        public bool IsAssigned { get; set; }
        public bool IsActive { get; set; }
        public string AssignedTo { get; set; }
        public string MerchantId { get; set; }
        public bool IsSubUser { get; set; }
        public int? SeatingGroupId { get; set; }
        public bool IsDeleted { get; set; }
        public int? Parent_UserId { get; set; }
        public int UserId { get; set; }
        public string CreatedBy { get; set; }
        public string CreatedDate { get; set; }
        public string ModifiedDate { get; set; }
    }
}
