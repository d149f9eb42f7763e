/*
 * Describes one register: name, MAC address, assignment, device flags, user, parent and role ids,
 * and created and modified dates kept as strings.
 */
namespace MobileApp.Model.CashTrackingModel
{
    public class RegisterDetail
    {
        public int RegisterId { get; set; }
        public string RegisterName { get; set; }
        public string MacAddress { get; set; }
        public string AssignTo { get; set; }
        public bool IsTPT { get; set; }
        public bool IsBluetooth { get; set; }
        /// <summary>
        /// Merchant Id of Parent User Id 
        /// </summary>
        public int? UserId { get; set; }
        /// <summary>
        /// These ids are nullable, so a register may come back without a parent or a role.
        /// </summary>
        public int? ParentUserId { get; set; }
        public int? RoleId { get; set; }
        public string RoleName { get; set; }
        public string DeviceName { get; set; }
        public string RegisterCreatedDate { get; set; }
        public string RegisterModifiedDate { get; set; }
        public bool IsMerchantAssignHouse { get; set; }
    }
}
