/*
 * Holds one merchant's record as a flat set of settable properties with no behavior. Nothing here
 * validates or links the values, so keeping related fields consistent is left to whatever fills
 * them.
 */
using System;


namespace ZendeskApp.Entities
{
    public class MerchantBasicInformation
    {
        public long ID { get; set; }
        public string EmailAddress { get; set; }
        public string Country { get; set; }
        public DateTime? CreatedDate { get; set; }
        /// <summary>
        /// Nullable, so it has three states: true, false or not set. Code that tests it must handle
        /// null separately from false.
        /// </summary>
        public bool? IsSales { get; set; }
        public string MerchantPhoneNumber { get; set; }
        public string MerchantBusinessPhoneNumber { get; set; }
        public bool IsMerchantRegistered { get; set; }
        public string ApplicationID { get; set; }
        public int? UserID { get; set; }
        public string Status { get; set; }
        public string MoreDocument { get; set; }
        public string MerchantIdExt { get; set; }
        /// <summary>
        /// Both coordinates are nullable decimals, and either can be null independently of the
        /// other.
        /// </summary>
        public decimal? Latitude { get; set; }
        public decimal? Longitude { get; set; }
        public bool IsUSBased { get; set; }
        public string OriginatingSource { get; set; }
        public bool IsAcceptTermsAndConditions { get; set; }
        public string TermsAndConditions { get; set; }
        public string Elvibex_SellerID { get; set; }
        public bool IsEmailValidated { get; set; }
        public int CurrentLocationNumber { get; set; }
        /// <summary>
        /// Nullable long, unlike the int? UserID above, so the two identifiers have different
        /// ranges.
        /// </summary>
        public long? SalesRepID { get; set; }
        public string SalesRepEmail { get; set; }
        public bool IsAnalyzerRun { get; set; }
        public string SalesforceId { get; set; }
        public string SalesRepCode { get; set; }
        /// <summary>
        /// Like IsSales, this is a nullable flag, whereas IsFDGLApproved and IsACHPSApproved below
        /// are plain bools that default to false.
        /// </summary>
        public bool? IsApproved { get; set; }
        public bool? IsUnderwrite { get; set; }
        public string FDGL_XmlFileName { get; set; }
        public bool IsFDGLApproved { get; set; }
        public bool IsACHPSApproved { get; set; }
        public DateTime? ApprovedDate { get; set; }
        public bool IsDetailsUpdated { get; set; }
        public bool IsPasswordReset { get; set; }
        public string Language { get; set; }
        public bool IsAnalyzerLaunch { get; set; }
    }
}
