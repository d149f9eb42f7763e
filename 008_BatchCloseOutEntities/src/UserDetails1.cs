/*
 * Holds a wide user profile row: identity, contact, merchant and terminal ids, tax rates, device
 * and session values, and audit fields. It also holds one collection of UserPermission1 records.
 * Apart from UserId, every value-type field here is nullable, so code reading it must handle null
 * before doing arithmetic or comparisons. The constructor gives UserPermissions an empty HashSet,
 * so items can be added to a new instance directly.
 */
namespace BatchCloseOut.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class UserDetails1
    {
        /// <summary>
        /// The constructor assigns a virtual property, which calls an overridable setter, and this
        /// attribute silences analyzer rule CA2214 about that. A subclass override of that setter
        /// would run before the subclass's own constructor body.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UserDetails1()
        {
            // Starts empty with Count 0, not null, so Add works at once. An item equal to one
            // already present leaves the count unchanged.
            this.UserPermissions = new HashSet<UserPermission1>();
        }
    
        public int UserId { get; set; }
        public string Address { get; set; }
        public string AlternateEmailId { get; set; }
        public string AlternateMobileNumber { get; set; }
        public Nullable<long> ElvibexMID { get; set; }
        public Nullable<System.TimeSpan> AutoHostTime { get; set; }
        public string BackgroundImagePath { get; set; }
        public Nullable<System.DateTime> BarredDate { get; set; }
        public Nullable<int> CardType { get; set; }
        public Nullable<int> CompanyId { get; set; }
        public string CountryCode { get; set; }
        /// <summary>
        /// CreatedBy, ModifiedBy and UpdatedBy are int? here, while User keeps CreatedBy and
        /// ModifiedBy as strings, so copying between the two needs a conversion.
        /// </summary>
        public Nullable<int> CreatedBy { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public string CreditMerchantID { get; set; }
        public string CreditTerminalID { get; set; }
        public string CurrencyCode { get; set; }
        public string CustomerNumber { get; set; }
        public string DebitMerchantID { get; set; }
        public string DebitTerminalID { get; set; }
        public string DevicePIN { get; set; }
        public string DeviceType { get; set; }
        public string DeviceUUID { get; set; }
        public string EcomUrl { get; set; }
        public string EmailId { get; set; }
        public Nullable<int> EmployeeId { get; set; }
        public string FirstName { get; set; }
        /// <summary>
        /// This is int? here but a plain int in User, so a null here has no direct counterpart
        /// there.
        /// </summary>
        public Nullable<int> LaneNumber { get; set; }
        public string LastName { get; set; }
        public string LocationID { get; set; }
        public string LogoImagePath { get; set; }
        public Nullable<bool> Logout { get; set; }
        public string MerchantCategoryCode { get; set; }
        public string MerchantId { get; set; }
        public string MerchantZipCode { get; set; }
        public string MiddleName { get; set; }
        public Nullable<int> ModifiedBy { get; set; }
        public Nullable<System.DateTime> ModifiedDate { get; set; }
        /// <summary>
        /// MunicipalTaxs and ReducedStateTax are decimal? while SaleTax and ServiceTax are double?.
        /// User holds MunicipalTaxs as a non-nullable double, so moving a value across needs an
        /// explicit cast and null handling.
        /// </summary>
        public Nullable<decimal> MunicipalTaxs { get; set; }
        public string NotificationEmailId { get; set; }
        public Nullable<bool> OptInOptOut { get; set; }
        public string OTP { get; set; }
        public string Parent_MerchantId { get; set; }
        public Nullable<int> Parent_UserId { get; set; }
        public string Password { get; set; }
        public Nullable<System.DateTime> PasswordResetOn { get; set; }
        public string Phone { get; set; }
        public string ProfileLogo { get; set; }
        public Nullable<decimal> ReducedStateTax { get; set; }
        public Nullable<bool> ResetMerchantPassword { get; set; }
        public string ResetPasswordCode { get; set; }
        public Nullable<int> RetrievalRefNo { get; set; }
        public string RiskGroup { get; set; }
        public Nullable<int> RoleID { get; set; }
        public Nullable<double> SaleTax { get; set; }
        public Nullable<int> SecurityCodeID { get; set; }
        public string SellerID { get; set; }
        public string SENumber { get; set; }
        public Nullable<double> ServiceTax { get; set; }
        public string SessionDATAKeyCheckValue { get; set; }
        public string SessionMACKeyCheckValue { get; set; }
        public string SessionPINKeyCheckValue { get; set; }
        public Nullable<int> SubUserId { get; set; }
        public Nullable<int> SystemTrace { get; set; }
        public string TerminalID { get; set; }
        public string TimeSheetId { get; set; }
        public string Token { get; set; }
        public Nullable<System.DateTime> TokenCreatedDate { get; set; }
        public Nullable<bool> TokenStatus { get; set; }
        public string U_Language { get; set; }
        public Nullable<int> UpdatedBy { get; set; }
        public Nullable<System.DateTime> UpdatedDate { get; set; }
        public string UserDescription { get; set; }
        public string UserName { get; set; }
        public string ZPK { get; set; }
    
        /// <summary>
        /// CA2227 is silenced because the setter is public, so callers can replace the whole set,
        /// even with null.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public virtual ICollection<UserPermission1> UserPermissions { get; set; }
    }
}
