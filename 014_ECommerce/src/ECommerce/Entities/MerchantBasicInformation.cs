/*
 * Holds one merchant's registration record as public properties with no logic. The constructor
 * starts the BusinessDetail and MerchantTransaction collections as empty HashSets, so a new
 * merchant can take children at once. Status is spread across many separate flags, some bool and
 * some Nullable<bool>, and nothing here ties them together, so setting one approval or
 * cancellation flag does not change any other.
 */
using System;
using System.Collections.Generic;

namespace ECommerce.Entities
{
    public class MerchantBasicInformation
    {
        public MerchantBasicInformation()
        {
            BusinessDetail = new HashSet<BusinessDetail>();
            MerchantTransaction = new HashSet<MerchantTransaction>();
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
        /// Coordinates are decimal here, while InvoiceDetails keeps Latitude and Longitude as
        /// strings, so moving a position between the two needs formatting or parsing.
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
        /// CurrentLocationNumber is a plain int and reads 0 when never set.
        /// </summary>
        public int CurrentLocationNumber { get; set; }
        public Nullable<long> SalesRepID { get; set; }
        public string SalesRepEmail { get; set; }
        public bool IsAnalyzerRun { get; set; }
        public string SalesforceId { get; set; }
        public string SalesRepCode { get; set; }
        /// <summary>
        /// IsApproved and IsUnderwrite can be null, meaning neither yes nor no, unlike the bool
        /// flags IsFDGLApproved and IsACHPSApproved beside them.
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
