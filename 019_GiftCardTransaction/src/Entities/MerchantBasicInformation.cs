/*
 * Holds one merchant's registration record: contact data, country and location, sales-rep links,
 * approval and underwriting flags, and its business details. The constructor only starts
 * BusinessDetails as an empty HashSet; every other member is a settable property with no logic.
 */
namespace GiftCardTransaction.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class MerchantBasicInformation
    {
        public MerchantBasicInformation()
        {
            // This assignment has no this. prefix but still sets the BusinessDetails property, so
            // callers can add BusinessDetail items at once.
            BusinessDetails = new HashSet<BusinessDetail>();
        }
    
        public long ID { get; set; }
        public string EmailAddress { get; set; }
        public string Country { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public Nullable<bool> IsSales { get; set; }
        public string MerchantPhoneNumber { get; set; }
        public string MerchantBusinessPhoneNumber { get; set; }
        /// <summary>
        /// Non-nullable flags such as IsMerchantRegistered, IsFDGLApproved and IsCancelled start
        /// false. The nullable IsApproved and IsUnderwrite start null, so code that reads them must
        /// tell unset apart from false.
        /// </summary>
        public bool IsMerchantRegistered { get; set; }
        public string ApplicationID { get; set; }
        public Nullable<int> UserID { get; set; }
        public string Status { get; set; }
        public string MoreDocument { get; set; }
        public string MerchantIdExt { get; set; }
        /// <summary>
        /// Latitude and Longitude are decimals here, whereas InvoiceDetails and
        /// MobileDigitalGiftCardDetails store them as strings.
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
        /// CurrentLocationNumber is a non-nullable int that reads 0 until it is set.
        /// </summary>
        public int CurrentLocationNumber { get; set; }
        public Nullable<long> SalesRepID { get; set; }
        public string SalesRepEmail { get; set; }
        public bool IsAnalyzerRun { get; set; }
        public string SalesforceId { get; set; }
        public string SalesRepCode { get; set; }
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
        /// Virtual, so a derived type may override it; its setter can replace the set created in
        /// the constructor or set it to null.
        /// </summary>
        public virtual ICollection<BusinessDetail> BusinessDetails { get; set; }
    }
}
