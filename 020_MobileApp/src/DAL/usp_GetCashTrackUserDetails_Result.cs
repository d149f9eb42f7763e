/*
 * Holds one cash-tracking user row: identity, device names, role, and settings stored as ints.
 * Most flags are non-nullable int rather than bool, so callers compare them with numbers. C# has
 * no implicit int-to-bool conversion, so they cannot be tested directly in an if condition.
 */
namespace MobileApp.DAL
{
    using System;
    
    public partial class usp_GetCashTrackUserDetails_Result
    {
        public string MerchantId { get; set; }
        public string TerminalId { get; set; }
        /// <summary>
        /// CT_UserId is a long, while ParentUserId and CreatedBy are int?. Assigning it to an int
        /// needs an explicit cast.
        /// </summary>
        public long CT_UserId { get; set; }
        public string CT_UserName { get; set; }
        public string DeviceName { get; set; }
        public string AdditonalDeviceName { get; set; }
        public string LoggedInUserName { get; set; }
        public string ListofMailId { get; set; }
        public Nullable<int> CreatedBy { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> ModifiedOn { get; set; }
        public Nullable<int> ParentUserId { get; set; }
        public int isRegister { get; set; }
        public int isRegisterNew { get; set; }
        public int isPastCount { get; set; }
        public bool IsActive { get; set; }
        public bool IsDelete { get; set; }
        public Nullable<int> isEmailDailyshiftRepost { get; set; }
        public int isEmployeeAllowedToManageShift { get; set; }
        /// <summary>
        /// Each isSelected_ member is a separate non-nullable int defaulting to 0. They are
        /// independent fields, not a collection, so code that walks them must name each of the
        /// twelve properties.
        /// </summary>
        public int isSelected_dollar_100 { get; set; }
        public int isSelected_dollar_20 { get; set; }
        public int isSelected_dollar_10 { get; set; }
        public int isSelected_dollar_50 { get; set; }
        public int isSelected_dollar_5 { get; set; }
        public int isSelected_dollar_2 { get; set; }
        public int isSelected_dollar_1 { get; set; }
        public int isSelected_coin_50c { get; set; }
        public int isSelected_coin_25c { get; set; }
        public int isSelected_coin_10c { get; set; }
        public int isSelected_coin_5c { get; set; }
        public int isSelected_coin_1c { get; set; }
        public string CashOutToUser { get; set; }
        /// <summary>
        /// isSubUser is int?, unlike the non-nullable int IsAdmin and IsOwner, so it can also be
        /// null.
        /// </summary>
        public Nullable<int> isSubUser { get; set; }
        public int IsAdmin { get; set; }
        public int IsOwner { get; set; }
        public Nullable<int> RoleID { get; set; }
        public string RoleName { get; set; }
    }
}
