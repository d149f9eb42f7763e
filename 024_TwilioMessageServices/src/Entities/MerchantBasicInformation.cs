/*
 * Holds a merchant's core account record: contact details, registration, approval and
 * sales-representative fields, plus the business-detail rows that belong to it. The constructor
 * gives every new instance an empty BusinessDetail set, so callers can add children without a null
 * check. Each child links back through its MerchantId and its navigation property.
 */
using System;
using System.Collections.Generic;

namespace TwilioMessageServices.Entities
{
    public partial class MerchantBasicInformation
    {
        public MerchantBasicInformation()
        {
            // Starts empty rather than null, and HashSet keeps one entry per distinct element
            // under the element type's equality, so adding the same object twice leaves one entry.
            this.BusinessDetail = new HashSet<BusinessDetail>();
        }
    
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
        /// Coordinates are nullable decimals here, while ReceiptResponseData keeps Latitude and
        /// Longitude as strings, so moving values between them needs a conversion.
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
        /// Non-nullable int, so it reads 0 until assigned.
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
    
        public virtual ICollection<BusinessDetail> BusinessDetail { get; set; }
    }
}
