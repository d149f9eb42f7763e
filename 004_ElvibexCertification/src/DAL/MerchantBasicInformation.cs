/*
 * Holds a merchant's sign-up record: contact details, registration and approval flags, sales-rep
 * links and external identifiers. It also holds the business details and merchant transactions
 * that belong to the merchant.
 */
namespace ElvibexCertification.DAL
{
    using System;
    using System.Collections.Generic;

    public partial class MerchantBasicInformation
    {
        /// <summary>
        /// Both collections start as empty sets, so a new merchant can take related rows without
        /// null checks.
        /// </summary>
        public MerchantBasicInformation()
        {
            this.BusinessDetail = new HashSet<BusinessDetail>();
            this.MerchantTransaction = new HashSet<MerchantTransaction>();
        }

        public long ID { get; set; }

        public string EmailAddress { get; set; }

        public string Country { get; set; }

        public DateTime? CreatedDate { get; set; }

        /// <summary>
        /// Nullable flag: null is a third state separate from false, as with IsApproved,
        /// IsUnderwrite and IsMerchantPartialRegistered below.
        /// </summary>
        public bool? IsSales { get; set; }

        public string MerchantPhoneNumber { get; set; }

        public string MerchantBusinessPhoneNumber { get; set; }

        public bool IsMerchantRegistered { get; set; }

        public string ApplicationID { get; set; }

        /// <summary>
        /// Can be null, which leaves the merchant record with no user ID.
        /// </summary>
        public int? UserID { get; set; }

        public string Status { get; set; }

        public string MoreDocument { get; set; }

        public string MerchantIdExt { get; set; }

        /// <summary>
        /// Latitude and Longitude are both nullable decimals, so a record can have no coordinates.
        /// </summary>
        public decimal? Latitude { get; set; }

        public decimal? Longitude { get; set; }

        public bool IsUSBased { get; set; }

        public string OriginatingSource { get; set; }

        public bool IsAcceptTermsAndConditions { get; set; }

        public string TermsAndConditions { get; set; }

        public string Elvibex_SellerID { get; set; }

        public bool IsEmailValidated { get; set; }

        /// <summary>
        /// A plain int, so it reads 0 until set, unlike the nullable fields.
        /// </summary>
        public int CurrentLocationNumber { get; set; }

        public long? SalesRepID { get; set; }

        public string SalesRepEmail { get; set; }

        public bool IsAnalyzerRun { get; set; }

        public string SalesforceId { get; set; }

        public string SalesRepCode { get; set; }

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

        public bool? IsMerchantPartialRegistered { get; set; }

        public string RPACode { get; set; }

        public bool IsGenerateControlNumber { get; set; }

        public bool IsCancelled { get; set; }

        /// <summary>
        /// Virtual collections, which Entity Framework can override to load related rows when lazy
        /// loading is enabled.
        /// </summary>
        public virtual ICollection<BusinessDetail> BusinessDetail { get; set; }

        public virtual ICollection<MerchantTransaction> MerchantTransaction { get; set; }
    }
}
