/*
 * Register listing: a list of UserRegisterDetails, each one register with its device, assignee,
 * role and cash-drawer permissions, which in turn lists its HouseEmployee entries. The types nest,
 * so outside code names them as UserCashTrackRegisterDetails.UserRegisterDetails.HouseEmployee.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class UserCashTrackRegisterDetails
    {
        public List<UserRegisterDetails> userRegisterDetails { get; set; }

        public class UserRegisterDetails
        {
            public int RegisterId { get; set; }
            public string RegisterName { get; set; }
            public string MacAddress { get; set; }
            public string AssignTo { get; set; }
            /// <summary>
            /// UserId, ParentUserId and RoleId are nullable, so a register without them stays null
            /// rather than 0.
            /// </summary>
            public int? UserId { get; set; }
            public int? ParentUserId { get; set; }
            public string DeviceName { get; set; }
            public int? RoleId { get; set; }
            public string RoleName { get; set; }
            public bool isEmployeeAllowedToCashDrawer { get; set; }
            public bool isEmployeeAllowedToCashInOut { get; set; }
            public bool IsTPT { get; set; }
            public bool IsBluetooth { get; set; }
            public bool IsMerchantAssignHouse { get; set; }
            /// <summary>
            /// houseEmployees stays null unless set, so code iterating it needs a null check.
            /// </summary>
            public List<HouseEmployee> houseEmployees { get; set; }

            public class HouseEmployee
            {
                public string EmployeeFirstName { get; set; }
                public int EmployeeId { get; set; }
                public string EmployeeName { get; set; }
                public string EmailId { get; set; }
                public int ParentUserId { get; set; }
            }
        }
    }
}
