/*
 * Holds one merchant's registration record: contact data, location, sign-up and approval flags,
 * sales rep links and status text, plus the BusinessDetail and MerchantTransaction records tied to
 * it. The constructor sets both collections to empty sets, so related records can be added right
 * away.
 */
namespace EMVRestaurant.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class MerchantBasicInformation
    {
        public MerchantBasicInformation()
        {
            this.BusinessDetail = new HashSet<BusinessDetail>();
            this.MerchantTransaction = new HashSet<MerchantTransaction>();
        }
    
        public long ID { get; set; }
        public string EmailAddress { get; set; }
        public string Country { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public Nullable<bool> IsSales { get; set; }
        public string MerchantPhoneNumber { get; set; }
        public string MerchantBusinessPhoneNumber { get; set; }
        /// <summary>
        /// IsMerchantRegistered is a plain bool, while IsMerchantPartialRegistered is nullable, and
        /// the type does not keep them consistent, so both can be true at once.
        /// </summary>
        public bool IsMerchantRegistered { get; set; }
        public string ApplicationID { get; set; }
        public Nullable<int> UserID { get; set; }
        public string Status { get; set; }
        public string MoreDocument { get; set; }
        public string MerchantIdExt { get; set; }
        /// <summary>
        /// Latitude and Longitude are nullable decimals here, while InvoiceDetails keeps them as
        /// strings, so moving values between the two needs a parse or a format.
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
        /// CurrentLocationNumber is a plain int that reads 0 until set.
        /// </summary>
        public int CurrentLocationNumber { get; set; }
        public Nullable<long> SalesRepID { get; set; }
        public string SalesRepEmail { get; set; }
        public bool IsAnalyzerRun { get; set; }
        public string SalesforceId { get; set; }
        public string SalesRepCode { get; set; }
        /// <summary>
        /// IsApproved is nullable, while IsFDGLApproved and IsACHPSApproved are plain bools; a null
        /// IsApproved is neither true nor false, so test it with == true.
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
    
        public virtual ICollection<BusinessDetail> BusinessDetail { get; set; }
        public virtual ICollection<MerchantTransaction> MerchantTransaction { get; set; }
    }
}
