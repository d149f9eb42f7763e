/*
 * Holds the data for creating or editing a cash-tracking register: device, assignment, merchant,
 * MAC address, cash total, audit fields and role, plus flags for employee cash access and the
 * device connection type.
 */
using System;

namespace MobileApp.DAL
{

    public class AddRegister
    {
        public int CT_UserId { get; set; }
        public string CT_UserName { get; set; }
        public string DeviceName { get; set; }
        public string AssignTo { get; set; }
        public string MerchantId { get; set; }
        public string MacAddress { get; set; }
        public Nullable<double> TotalCash { get; set; }
        public Nullable<int> CreatedBy { get; set; }
        public Nullable<DateTime> CreatedDate { get; set; }
        public Nullable<int> ModifiedBy { get; set; }
        public Nullable<DateTime> ModifiedDate { get; set; }
        public Nullable<int> UserId { get; set; }
        public Nullable<int> ParentUserId { get; set; }
        public Nullable<int> RoleId { get; set; }
        public string RoleName { get; set; }
        public Nullable<bool> IsActive { get; set; }
        public Nullable<bool> IsDeleted { get; set; }
        /// <summary>
        /// These four plain bools start as false when not set, unlike the nullable IsActive and
        /// IsDeleted above.
        /// </summary>
        public bool isEmployeeAllowedToCashDrawer { get; set; }
        public bool isEmployeeAllowedToCashInOut { get; set; }
        public bool IsTPT { get; set; }
        public bool IsBluetooth { get; set; }
        public bool IsMerchantAssignHouse { get; set; }

    }
}
