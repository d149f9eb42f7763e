/*
 * Carries user details as request data: credentials, device identifiers, role, company and
 * employee references. Every member is a plain auto-property, so strings and nullable ints start
 * null and nothing is normalized or validated here.
 */
using System;
using System.Web;

namespace MobileApp.Model
{
    /// <summary>
    /// This MobileUserDetailRequest model request data for registration.
    /// </summary>
    public class MobileUserDetailRequest
    {
        #region Properties

        /// <summary>
        /// This Id as used id.
        /// </summary>
        public int UserId { get; set; }

        public string Password { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }        

        public string EmailId { get; set; }       

        public string CreatedBy { get; set; }        

        public string ModifiedBy { get; set; }        

        public string Parent_MerchantId { get; set; }

        public bool IsActive { get; set; }
        
        public string PhoneNumber { get; set; }

        public string DeviceUUID { get; set; }

        public string MerchantId { get; set; }

        public string LoggedInUserName { get; set; }

        public string UserName { get; set; }

        public int? CompanyId { get; set; }

        public int? EmployeeId { get; set; }

        public int? RoleID { get; set; }

        public string DevicePIN { get; set; }

        public string AppName { get; set; }

        /// <summary>
        /// Reads Guid.Empty until assigned and is separate from the int UserId.
        /// </summary>
        public Guid ID { get; set; }

        /// <summary>
        /// A non-nullable int that starts at 0, unlike the nullable CompanyId, EmployeeId and
        /// RoleID.
        /// </summary>
        public int ParentUserId { get; set; }

        public string FingerPrint { get; set; }

        public int ServerId { get; set; }
        #endregion
    }
}
