/*
 * Combines an office staff profile with identity account fields in one flat row: contact data,
 * role flags, password-reset data, and lockout and confirmation state. The staff key OfficeStaffId
 * is an int, while the identity key Id is a string, so the two keys identify the row in different
 * ways. Most flags are nullable bools, so readers must treat null separately from false.
 */
using System;

namespace BatchCloseOut.Entities;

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
    public Nullable<bool> FinancialAccess { get; set; }
    public Nullable<bool> IsAdmin { get; set; }
    public Nullable<bool> IsManagement { get; set; }
    public Nullable<bool> IsSOSName { get; set; }
    public Nullable<bool> IsSuperAdmin { get; set; }
    public Nullable<bool> IsStaff { get; set; }
    public Nullable<bool> IsVendor { get; set; }
    public Nullable<bool> IsActive { get; set; }
    /// <summary>
    /// Password and PasswordHash both exist on this row. The class does not link them, so code that
    /// sets one leaves the other unchanged.
    /// </summary>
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
    /// CreatedDate is the only non-null date here, and it stays DateTime.MinValue on a new instance
    /// until it is set.
    /// </summary>
    public System.DateTime CreatedDate { get; set; }
    public Nullable<int> CreatedBy { get; set; }
    public Nullable<System.DateTime> ModifiedDate { get; set; }
    public Nullable<int> ModifiedBy { get; set; }
    /// <summary>
    /// PasswordToken and PasswordTokenDate are separate nullable values, and nothing here keeps
    /// them set or cleared together.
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
    public Nullable<int> AccessFailedCount { get; set; }
    public string UserName { get; set; }
    public string WallColor { get; set; }
    public Nullable<bool> IsFirstTimeLoggedIn { get; set; }
}
