/*
 * Data carrier for a register record with the same properties as AddRegisterRequest plus UserName.
 * The difference is that CreatedDate and ModifiedDate are strings here rather than DateTime?
 * values, so any conversion is left to whoever reads them.
 */
using System.Collections.Generic;

namespace MobileApp.Model.CashTrackingModel
{
    public class CTRegisterResponse
    {
        public int RegisterId { get; set; }
        public string RegisterName { get; set; }
        public string DeviceName { get; set; }
        public string AssignTo { get; set; }
        public string MerchantId { get; set; }
        public string MacAddress { get; set; }
        public double? TotalCash { get; set; }
        public int? CreatedBy { get; set; }
        /// <summary>
        /// The date arrives as a plain string; the class neither parses nor validates it.
        /// </summary>
        public string CreatedDate { get; set; }
        public int? ModifiedBy { get; set; }
        public string ModifiedDate { get; set; }
        public int? UserId { get; set; }
        public string UserName { get; set; }
        public int? ParentUserId { get; set; }
        public int? RoleId { get; set; }
        public string RoleName { get; set; }
        /// <summary>
        /// Nullable flags, so an absent value stays null and is distinct from false.
        /// </summary>
        public bool? IsActive { get; set; }
        public bool? IsDeleted { get; set; }
        public string LoggedInUserName { get; set; }
        public string TerminalId { get; set; }
        public bool isEmployeeAllowedToCashDrawer { get; set; }
        public bool isEmployeeAllowedToCashInOut { get; set; }
        public bool IsTPT { get; set; }
        public bool IsBluetooth { get; set; }
        /// <summary>
        /// No empty list is created, so EmployeeIds is null unless it is assigned.
        /// </summary>
        public List<int> EmployeeIds { get; set; }
        public bool IsMerchantAssignHouse { get; set; }
    }
}
