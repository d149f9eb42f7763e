/*
 * Holds one merchant application row: contact details, status strings and a long series of
 * approval and progress flags, plus two child collections. The constructor sets MerchantDocument
 * and BusinessDetail to empty HashSets, so documents and business details can be added at once.
 * MerchantDocument carries a virtual MerchantBasicInformation back-reference, so a document can be
 * reached from either side.
 */
namespace MobileApp.DAL
{
    using System;
    using System.Collections.Generic;
    
    public partial class MerchantBasicInformation
    {
        /// <summary>
        /// The constructor assigns virtual properties, which calls overridable setters; the
        /// attribute only silences that analysis warning.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public MerchantBasicInformation()
        {
            this.MerchantDocument = new HashSet<MerchantDocument>();
            this.BusinessDetail = new HashSet<BusinessDetail>();
        }
    
        /// <summary>
        /// ID is a long, the same type as MerchantDocument.MerchantId, so the two compare without
        /// conversion.
        /// </summary>
        public long ID { get; set; }
        public string EmailAddress { get; set; }
        public string Country { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public Nullable<bool> IsSales { get; set; }
        public string MerchantPhoneNumber { get; set; }
        public string MerchantBusinessPhoneNumber { get; set; }
        public bool IsMerchantRegistered { get; set; }
        public string ApplicationID { get; set; }
        public Nullable<int> UserID { get; set; }
        public string Status { get; set; }
        public string MoreDocument { get; set; }
        public string MerchantIdExt { get; set; }
        /// <summary>
        /// Latitude and Longitude are decimal? here but strings in InvoiceDetails, so moving a
        /// position between the two needs parsing or formatting.
        /// </summary>
        public Nullable<decimal> Latitude { get; set; }
        public Nullable<decimal> Longitude { get; set; }
        public bool IsUSBased { get; set; }
        public string OriginatingSource { get; set; }
        public bool IsAcceptTermsAndConditions { get; set; }
        public string TermsAndConditions { get; set; }
        public string Elvibex_SellerID { get; set; }
        public bool IsEmailValidated { get; set; }
        /// <summary>
        /// CurrentLocationNumber is a plain int reading 0 when unset, while MerchantDocument and
        /// MerchantPaymentMode keep LocationNumber as int?.
        /// </summary>
        public int CurrentLocationNumber { get; set; }
        public Nullable<long> SalesRepID { get; set; }
        public string SalesRepEmail { get; set; }
        public bool IsAnalyzerRun { get; set; }
        public string SalesforceId { get; set; }
        public string SalesRepCode { get; set; }
        /// <summary>
        /// IsApproved and IsUnderwrite are bool? with three states, unlike IsFDGLApproved and
        /// IsACHPSApproved, which are plain bools defaulting to false.
        /// </summary>
        public Nullable<bool> IsApproved { get; set; }
        public Nullable<bool> IsUnderwrite { get; set; }
        public string FDGL_XmlFileName { get; set; }
        public bool IsFDGLApproved { get; set; }
        public bool IsACHPSApproved { get; set; }
        public Nullable<System.DateTime> ApprovedDate { get; set; }
        public bool IsDetailsUpdated { get; set; }
        public bool IsPasswordReset { get; set; }
        public string Language { get; set; }
        public bool IsAnalyzerLaunch { get; set; }
        public Nullable<bool> IsMerchantPartialRegistered { get; set; }
        public string RPACode { get; set; }
        public bool IsGenerateControlNumber { get; set; }
        public bool IsCancelled { get; set; }
    
        /// <summary>
        /// Both collections keep public setters, hence this suppression; assigning null to one
        /// brings back the null checks the constructor avoided.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public virtual ICollection<MerchantDocument> MerchantDocument { get; set; }
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public virtual ICollection<BusinessDetail> BusinessDetail { get; set; }
    }
}
