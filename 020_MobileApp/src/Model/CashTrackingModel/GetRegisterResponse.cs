/*
 * Describes a cash tracking user and its register settings: identity, role, parent user, feature
 * flags, denomination lists and three nested groups of transaction counts. Each count in the
 * nested groups is a string. The three groups share the same three fields but are separate types,
 * so an instance of one cannot be assigned to another.
 */
using System.Collections.Generic;

namespace MobileApp.Model.CashTrackingModel
{
    public class GetRegisterResponse
    {
        /// <summary>
        /// CT_UserId is a string here, although the other types keep user ids as ints.
        /// </summary>
        public string CT_UserId { get; set; }
        public string CT_UserName { get; set; }
        public string MerchantId { get; set; }
        public string DeviceName { get; set; }
        public string Terminal_Id { get; set; }
        public string LoggedInUserName { get; set; }
        /// <summary>
        /// Nullable, unlike the other booleans, so it can be absent rather than false.
        /// </summary>
        public bool? isSubUser { get; set; }
        public string ListofMailId { get; set; }
        public bool IsAdmin { get; set; }
        public bool IsOwner { get; set; }
        public string RoleName { get; set; }
        public int RoleID { get; set; }
        public int CreatedBy { get; set; }
        public string CreatedDate { get; set; }
        public string ModifiedDate { get; set; }
        public int ParentUserId { get; set; }
        public bool isRegister { get; set; }
        public bool isPastCount { get; set; }
        public bool isActive { get; set; }
        public bool isDeleted { get; set; }
        /// <summary>
        /// Starts true, the only boolean here with a true default, so it stays true unless a caller
        /// clears it.
        /// </summary>
        public bool isRegisterNew { get; set; } = true;
        public bool isEmailDailyshiftRepost { get; set; }
        public bool isEmployeeAllowedToManageShift { get; set; }
        public string CashOutToUser { get; set; }
        /// <summary>
        /// Denomination labels as plain strings; null until assigned.
        /// </summary>
        public List<string> Bills { get; set; }
        public List<string> Coins { get; set; }
        public string AdditionalDeviceName { get; set; }

        public DeviceTransaction DeviceTransactionRecords { get; set; }
        public class DeviceTransaction
        {
            public string CashCount { get; set; }
            public string CheckCount { get; set; }
            public string CreditCardCount { get; set; }

        }

        public ManagerTransaction ManagerTransactionRecords { get; set; }
        public class ManagerTransaction
        {
            public string CashCount { get; set; }
            public string CheckCount { get; set; }
            public string CreditCardCount { get; set; }

        }
        public EmployeeTransaction EmployeeTransactionRecords { get; set; }
        public class EmployeeTransaction
        {
            public string CashCount { get; set; }
            public string CheckCount { get; set; }
            public string CreditCardCount { get; set; }
        }
    }

}
