/*
 * Returns a register's saved details together with Message, StatusCode and Status. Its fields
 * match RegisterRequest, minus the extra device, the mail list and most setting flags.
 */
using System.Web;

namespace MobileApp.Model.CashTrackingModel
{
    public class RegisterResponse
    {
        public string Message { get; set; }
        public string StatusCode { get; set; }
        public string Status { get; set; }
        public long RegisterId { get; set; }
        public string DeviceName { get; set; }
        public string LoggedInUserName { get; set; }
        public string MerchantId { get; set; }
        public string TerminalId { get; set; }
        public int ParentUserId { get; set; }
        public string RegisterName { get; set; }
        public int CreatedBy { get; set; }
        public string CreatedDate { get; set; }
        public string ModifiedDate { get; set; }
        public string StartDateTime { get; set; }
        public int? UserId { get; set; }
        public bool? isSubUser { get; set; }
        public int RoleID { get; set; }

        /// <summary>
        /// CashTracking_UserId
        /// </summary>
        public string CT_UserId { get; set; }

        /// <summary>
        /// CashTracking_UserName
        /// </summary>
        public string CT_UserName { get; set; }
        /// <summary>
        /// IsActive defaults to true and IsDeleted to false, so a response built without them reads
        /// as a live register.
        /// </summary>
        public bool IsActive { get; set; } = true;
        public bool IsDeleted { get; set; } = false;
    }
}
