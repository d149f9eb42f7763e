/*
 * Carries the data to create or update a register: device, merchant and terminal, owner and role
 * ids, the cash-tracking user, an extra device and a mail list, plus setting flags.
 */
namespace MobileApp.Model.CashTrackingModel
{
    public class RegisterRequest
    {
        public long RegisterId { get; set; }
        public string DeviceName { get; set; }
        public string LoggedInUserName { get; set; }
        public string MerchantId { get; set; }
        public string TerminalId { get; set; }
        public int ParentUserId { get; set; }
        public string RegisterName { get; set; }
        public int CreatedBy { get; set; }
        /// <summary>
        /// Dates are strings here, so their format is set by whoever builds the request.
        /// </summary>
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
        public string AdditionalDevice { get; set; }
        /// <summary>
        /// ListofMailId is a single string, not a collection.
        /// </summary>
        public string ListofMailId { get; set; }
        /// <summary>
        /// The defaults make a new request active, not deleted and new, with each other setting off
        /// unless the caller sets it.
        /// </summary>
        public bool IsActive { get; set; } = true;
        public bool IsDeleted { get; set; } = false;
        public bool isEmployeeAllowedToManageShift { get; set; } = false;
        public bool isEmailDailyshiftRepost { get; set; } = false;
        public bool isPastCount { get; set; } = false;
        public bool isRegisterNew { get; set; } = true;
    }
}
