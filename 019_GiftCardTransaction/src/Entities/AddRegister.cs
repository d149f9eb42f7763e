/*
 * Carries the fields for registering a device against a user and merchant: names, device and
 * address strings, an optional cash total, audit stamps, role data and permission flags. The
 * Nullable members can stay null to mean no value was supplied, while the plain bool flags default
 * to false when not set.
 */
using System;

namespace GiftCardTransaction.Entities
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
        /// Unlike IsActive and IsDeleted, these permission flags cannot be null, so an unset flag
        /// reads as false.
        /// </summary>
        public bool isEmployeeAllowedToCashDrawer { get; set; }
        public bool isEmployeeAllowedToCashInOut { get; set; }
        public bool IsTPT { get; set; }
        public bool IsBluetooth { get; set; }
        public bool IsMerchantAssignHouse { get; set; }
    }
}
