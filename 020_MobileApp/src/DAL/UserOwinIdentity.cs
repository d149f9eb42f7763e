/*
 * Combines staff profile fields such as names, phones, address, role and access flags with
 * identity fields such as Id, PasswordHash, SecurityStamp, lockout and two-factor settings in one
 * flat record. Nearly every flag is Nullable<bool>, so each has three states and callers decide
 * how null reads. OfficeStaffId is an int key while Id is a separate string, and nothing here ties
 * them together.
 */
namespace MobileApp.DAL
{
    using System;
    
    public partial class UserOwinIdentity
    {
        public int OfficeStaffId { get; set; }
        public Nullable<int> CompanyInfoId { get; set; }
        public string StaffName { get; set; }
        public string Initials { get; set; }
        public string Title { get; set; }
        public string Phone { get; set; }
        public string OfficePhone { get; set; }
        public string PhoneExt { get; set; }
        public string CellPhone { get; set; }
        public string HomePhone { get; set; }
        public string EmailStart { get; set; }
        public string Role { get; set; }
        /// <summary>
        /// FinancialAccess and the Is flags below are independent nullable bools; nothing here
        /// stops IsAdmin and IsSuperAdmin both being true, or all of them being null.
        /// </summary>
        public Nullable<bool> FinancialAccess { get; set; }
        public Nullable<bool> IsAdmin { get; set; }
        public Nullable<bool> IsManagement { get; set; }
        public Nullable<bool> IsSOSName { get; set; }
        public Nullable<bool> IsSuperAdmin { get; set; }
        public Nullable<bool> IsStaff { get; set; }
        public Nullable<bool> IsVendor { get; set; }
        public Nullable<bool> IsActive { get; set; }
        public string Password { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Credential { get; set; }
        public string Mobile { get; set; }
        public string EmailID { get; set; }
        public string Address { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Zip { get; set; }
        public Nullable<System.Guid> GuidId { get; set; }
        public string UserImage { get; set; }
        public string CityOffice { get; set; }
        /// <summary>
        /// CreatedDate is the only non-nullable date here, so a new instance holds
        /// DateTime.MinValue until it is set.
        /// </summary>
        public System.DateTime CreatedDate { get; set; }
        public Nullable<int> CreatedBy { get; set; }
        public Nullable<System.DateTime> ModifiedDate { get; set; }
        public Nullable<int> ModifiedBy { get; set; }
        /// <summary>
        /// PasswordToken and PasswordTokenDate are separate nullable values; nothing here clears
        /// one when the other is set.
        /// </summary>
        public Nullable<System.Guid> PasswordToken { get; set; }
        public Nullable<System.DateTime> PasswordTokenDate { get; set; }
        public Nullable<bool> IsResetPasswordDone { get; set; }
        public string Id { get; set; }
        public Nullable<bool> EmailConfirmed { get; set; }
        public string PasswordHash { get; set; }
        public string SecurityStamp { get; set; }
        public string PhoneNumber { get; set; }
        public Nullable<bool> PhoneNumberConfirmed { get; set; }
        public Nullable<bool> TwoFactorEnabled { get; set; }
        public Nullable<System.DateTime> LockoutEndDateUtc { get; set; }
        public Nullable<bool> LockoutEnabled { get; set; }
        /// <summary>
        /// AccessFailedCount is nullable, and ++ on a null value leaves it null, so start from
        /// AccessFailedCount ?? 0 when counting.
        /// </summary>
        public Nullable<int> AccessFailedCount { get; set; }
        public string UserName { get; set; }
        public string WallColor { get; set; }
        public Nullable<bool> IsFirstTimeLoggedIn { get; set; }
    }
}
