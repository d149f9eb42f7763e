/*
 * Holds one user record as a partial class of public read-write properties plus a
 * MobileUserDetails collection, with no logic beyond the constructor. Many flags are
 * Nullable<bool>, which gives three states where null is distinct from false, while the plain bool
 * flags default to false. Because the class is partial, other declarations of User can add members
 * to the same type.
 */
namespace GiftCardTransaction.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class User
    {
        /// <summary>
        /// Starts MobileUserDetails as an empty HashSet so that items can be added to a new User
        /// straight away without a null check. A caller that later assigns null to the property
        /// replaces this set.
        /// </summary>
        public User()
        {
            this.MobileUserDetails = new HashSet<MobileUserDetails>();
        }
    
        public int UserId { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string LastName { get; set; }
        public string Address { get; set; }
        public string EmailId { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public Nullable<System.DateTime> ModifiedOn { get; set; }
        public string ModifiedBy { get; set; }
        public string CreditMerchantID { get; set; }
        public string CreditTerminalID { get; set; }
        public string DebitMerchantID { get; set; }
        public string DebitTerminalID { get; set; }
        public bool IsActive { get; set; }
        public string CustomerNumber { get; set; }
        public string EcomUrl { get; set; }
        public int LaneNumber { get; set; }
        public string MerchantCategoryCode { get; set; }
        public string MerchantZipCode { get; set; }
        public string CountryCode { get; set; }
        public string CurrencyCode { get; set; }
        /// <summary>
        /// SystemTrace and RetrievalRefNo are int here, while TransactionRequest keeps
        /// RetrievalRefNo as a string, so moving a value between the two needs a conversion.
        /// </summary>
        public int SystemTrace { get; set; }
        public int RetrievalRefNo { get; set; }
        public bool IsAdmin { get; set; }
        public string SellerID { get; set; }
        public Nullable<System.DateTime> PasswordResetOn { get; set; }
        public bool IsTaxesEnables { get; set; }
        /// <summary>
        /// MunicipalTaxs, SaleTax and ServiceTax are double, while TransactionRequest keeps its
        /// matching tax figures as decimal, so copying them across needs an explicit cast.
        /// </summary>
        public double MunicipalTaxs { get; set; }
        public double SaleTax { get; set; }
        public bool IsFirstTimeLogin { get; set; }
        /// <summary>
        /// This flag and the other Nullable&lt;bool&gt; flags below read as null when no value was
        /// stored, so code that tests them must choose how to treat null. For example,
        /// GetValueOrDefault() gives false.
        /// </summary>
        public Nullable<bool> IsTaxAutoCalculate { get; set; }
        public bool IsServiceTax { get; set; }
        public double ServiceTax { get; set; }
        public bool IsPartialAuth { get; set; }
        public Nullable<bool> IsAllowLotoGeneration { get; set; }
        public Nullable<bool> TokenStatus { get; set; }
        public Nullable<System.DateTime> TokenCreatedDate { get; set; }
        public string Token { get; set; }
        public Nullable<int> CardType { get; set; }
        public Nullable<bool> IsBelviriaGo { get; set; }
        public string PhoneNumber { get; set; }
        public string BackgroundImagePath { get; set; }
        public string LogoImagePath { get; set; }
        public Nullable<bool> isAutoHost { get; set; }
        public Nullable<System.TimeSpan> AutoHostTime { get; set; }
        public Nullable<bool> IsOptBlue { get; set; }
        public string SessionPINKeyCheckValue { get; set; }
        public string SessionMACKeyCheckValue { get; set; }
        public string SessionDATAKeyCheckValue { get; set; }
        public string ZPK { get; set; }
        public Nullable<long> ElvibexMID { get; set; }
        public string SENumber { get; set; }
        /// <summary>
        /// IsBarred and BarredDate are independent, so a barred user can have a null date and an
        /// unbarred user can still carry one.
        /// </summary>
        public bool IsBarred { get; set; }
        public Nullable<System.DateTime> BarredDate { get; set; }
        public Nullable<bool> IsPending { get; set; }
        public Nullable<bool> Logout { get; set; }
        public string DevicePIN { get; set; }
        public Nullable<bool> IsDevicePINVerified { get; set; }
        public bool IsReducedStateTax { get; set; }
        public decimal ReducedStateTax { get; set; }
        public Nullable<bool> IsPinGenerate { get; set; }
        public Nullable<System.DateTime> DateOfBirth { get; set; }
        /// <summary>
        /// An int rather than a bool, so values other than 0 or 1 can be stored.
        /// </summary>
        public int isComCardProcess { get; set; }
        public int TimeZoneID { get; set; }
        public bool IsPFACId { get; set; }
        public string VISAMVV { get; set; }
        public string MasterCardAssignedID { get; set; }
        public string LocationID { get; set; }
        public Nullable<bool> IsRetail { get; set; }
        public Nullable<int> RoleID { get; set; }
        public string ProfileLogo { get; set; }
        public int SalesforceApiRequestCount { get; set; }
        public string RiskGroup { get; set; }
        public Nullable<System.TimeSpan> IsAutoTime { get; set; }
        public bool IsDelete { get; set; }
        public bool ResetMerchantPassword { get; set; }
        public bool OptInOptOut { get; set; }
        public string Phone { get; set; }
        public string UserDescription { get; set; }
        /// <summary>
        /// CanView, CanAdd, CanDelete and CanUpdate are independent flags that are all false on a
        /// new User until they are set.
        /// </summary>
        public bool CanView { get; set; }
        public bool CanAdd { get; set; }
        public bool CanDelete { get; set; }
        public bool CanUpdate { get; set; }
        public bool IsEmployee { get; set; }
        public bool CanResetPassword { get; set; }
        public Nullable<bool> Is3DSecure { get; set; }
        public string AppleNotificationMsg { get; set; }
        public Nullable<int> UserLoginID { get; set; }
        public bool IsMrdc { get; set; }
        public Nullable<int> SecurityCodeID { get; set; }
        public string DeviceType { get; set; }
        public string UserMerchantID { get; set; }
        public string TimeZone { get; set; }
        public bool IsParentLogin { get; set; }
        public Nullable<int> RemainingCaptureDays { get; set; }
        public Nullable<int> LocationNumber { get; set; }
        public string EncryptedPassword { get; set; }
        public Nullable<bool> IsOfferAdsAllow { get; set; }
        public string FingerPrint { get; set; }
        public Nullable<System.TimeSpan> DayLightOffAutoHostTime { get; set; }
        public bool IsManualSalesTax { get; set; }
        public Nullable<bool> AutoHostCloseType { get; set; }
    
        /// <summary>
        /// Virtual, so a derived type can override the getter and setter. The constructor fills it
        /// with an empty HashSet.
        /// </summary>
        public virtual ICollection<MobileUserDetails> MobileUserDetails { get; set; }
    }
}
