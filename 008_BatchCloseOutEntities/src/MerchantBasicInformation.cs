/*
 * Holds one merchant's core record and ties it to its related rows. Scalar properties keep the
 * merchant's own values. Each virtual collection holds rows of another type, and several of those
 * types point back through a long MerchantId and a MerchantBasicInformation property. The
 * constructor fills every collection with an empty set, so a new merchant can take child rows
 * straight away. Nothing in the class links a child's MerchantId to this ID; that has to be done
 * by whatever saves the rows.
 */
using System;
using System.Collections.Generic;

namespace BatchCloseOut.Entities
{
    public class MerchantBasicInformation
    {
        /// <summary>
        /// Gives each collection property an empty HashSet, so callers can Add or enumerate without
        /// a null check. A set rejects only items its element type treats as equal; with default
        /// reference equality, two separate objects with the same values are both kept. A setter
        /// can still replace a collection later, including with null.
        /// </summary>
        public MerchantBasicInformation()
        {
            this.MerchantDocuments = new HashSet<MerchantDocument>();
            this.ApplicationInfoes = new HashSet<ApplicationInfo>();
            this.AssetInfoes = new HashSet<AssetInfo>();
            this.OutletInfoes = new HashSet<OutletInfo>();
            this.PrincipalInfoes = new HashSet<PrincipalInfo>();
            this.ElvibexOptBlueERRs = new HashSet<ElvibexOptBlueERR>();
            this.ElvibexOptBluePassThruInterchanges = new HashSet<ElvibexOptBluePassThruInterchange>();
            this.ElvibexOptBlueTiereds = new HashSet<ElvibexOptBlueTiered>();
            this.BankcardEntitlementAccepteds = new HashSet<BankcardEntitlementAccepted>();
            this.BusinessDetails = new HashSet<BusinessDetail>();
            this.ConatctAndOwnershipInfoLogHistories = new HashSet<ConatctAndOwnershipInfoLogHistory>();
            this.ConatctAndOwnershipInformations = new HashSet<ConatctAndOwnershipInformation>();
            this.MastercardCredits = new HashSet<MastercardCredit>();
            this.ContactInformations = new HashSet<ContactInformation>();
            this.MerchantInterests = new HashSet<MerchantInterest>();
            this.MerchantLogHistories = new HashSet<MerchantLogHistory>();
            this.ProfitStarLocationRequests = new HashSet<ProfitStarLocationRequest>();
            this.SalesforceAPIResponses = new HashSet<SalesforceAPIResponse>();
            this.MerchantDeviceProducts = new HashSet<MerchantDeviceProduct>();
            this.BrandFees = new HashSet<BrandFee>();
            this.BundledERRs = new HashSet<BundledERR>();
            this.BundledPassThruInterchanges = new HashSet<BundledPassThruInterchange>();
            this.BundledTiereds = new HashSet<BundledTiered>();
            this.DiscoverCredits = new HashSet<DiscoverCredit>();
            this.DiscoverDebits = new HashSet<DiscoverDebit>();
            this.ERRs = new HashSet<ERR>();
            this.MCCredits = new HashSet<MCCredit>();
            this.MCDebits = new HashSet<MCDebit>();
            this.MerchantDevices = new HashSet<MerchantDevice>();
            this.MerchantPaymentCategories = new HashSet<MerchantPaymentCategory>();
            this.MerchantProductOrServices = new HashSet<MerchantProductOrService>();
            this.MerchantSignatures = new HashSet<MerchantSignature>();
            this.MerchantTermsAndConditions = new HashSet<MerchantTermsAndCondition>();
            this.MerchantVerifications = new HashSet<MerchantVerification>();
            this.OtherFees = new HashSet<OtherFee>();
            this.PassThruInterchanges = new HashSet<PassThruInterchange>();
            this.PricingTypes = new HashSet<PricingType>();
            this.Tiereds = new HashSet<Tiered>();
            this.VisaCredits = new HashSet<VisaCredit>();
            this.VisaDebits = new HashSet<VisaDebit>();
            // This collection is named in the singular, unlike the others, though it holds many
            // MerchantTransaction rows just the same.
            this.MerchantTransaction = new HashSet<MerchantTransaction>();
        }

        /// <summary>
        /// Key that child rows such as MerchantDevice, MerchantDeviceProduct, MerchantDocument and
        /// MerchantInterest store in their long MerchantId or MerchantID field.
        /// </summary>
        public long ID { get; set; }
        public string EmailAddress { get; set; }
        public string Country { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        /// <summary>
        /// Nullable, so null means not set and is a separate state from false; the same holds for
        /// IsApproved, IsUnderwrite and IsMerchantPartialRegistered.
        /// </summary>
        public Nullable<bool> IsSales { get; set; }
        public string MerchantPhoneNumber { get; set; }
        public string MerchantBusinessPhoneNumber { get; set; }
        /// <summary>
        /// A plain bool like this starts false on a new object, so unset and false look the same.
        /// </summary>
        public bool IsMerchantRegistered { get; set; }
        /// <summary>
        /// A string separate from the numeric ID; the class does not derive one from the other.
        /// </summary>
        public string ApplicationID { get; set; }
        public Nullable<int> UserID { get; set; }
        /// <summary>
        /// Free text; no enum or check limits which values can be stored.
        /// </summary>
        public string Status { get; set; }
        public string MoreDocument { get; set; }
        public string MerchantIdExt { get; set; }
        /// <summary>
        /// Latitude and Longitude are nullable on their own, so one can be set while the other is
        /// null.
        /// </summary>
        public Nullable<decimal> Latitude { get; set; }
        public Nullable<decimal> Longitude { get; set; }
        public bool IsUSBased { get; set; }
        public string OriginatingSource { get; set; }
        /// <summary>
        /// This flag, the TermsAndConditions text and the MerchantTermsAndConditions collection are
        /// separate values that nothing here keeps in step.
        /// </summary>
        public bool IsAcceptTermsAndConditions { get; set; }
        public string TermsAndConditions { get; set; }
        public string Elvibex_SellerID { get; set; }
        public bool IsEmailValidated { get; set; }
        /// <summary>
        /// An int, so it reads 0 until set, unlike the nullable LocationNumber fields on related
        /// rows.
        /// </summary>
        public int CurrentLocationNumber { get; set; }
        /// <summary>
        /// SalesRepID, SalesRepEmail and SalesRepCode are stored independently; changing one does
        /// not update the others.
        /// </summary>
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
        /// Virtual, so a derived type can override these navigation properties; each holds rows of
        /// the named type that belong to this merchant.
        /// </summary>
        public virtual ICollection<MerchantDocument> MerchantDocuments { get; set; }
        public virtual ICollection<ApplicationInfo> ApplicationInfoes { get; set; }
        public virtual ICollection<AssetInfo> AssetInfoes { get; set; }
        public virtual ICollection<OutletInfo> OutletInfoes { get; set; }
        public virtual ICollection<PrincipalInfo> PrincipalInfoes { get; set; }
        public virtual ICollection<ElvibexOptBlueERR> ElvibexOptBlueERRs { get; set; }
        public virtual ICollection<ElvibexOptBluePassThruInterchange> ElvibexOptBluePassThruInterchanges { get; set; }
        public virtual ICollection<ElvibexOptBlueTiered> ElvibexOptBlueTiereds { get; set; }
        public virtual ICollection<BankcardEntitlementAccepted> BankcardEntitlementAccepteds { get; set; }
        public virtual ICollection<BusinessDetail> BusinessDetails { get; set; }
        public virtual ICollection<ConatctAndOwnershipInfoLogHistory> ConatctAndOwnershipInfoLogHistories { get; set; }
        public virtual ICollection<ConatctAndOwnershipInformation> ConatctAndOwnershipInformations { get; set; }
        public virtual ICollection<MastercardCredit> MastercardCredits { get; set; }
        public virtual ICollection<ContactInformation> ContactInformations { get; set; }
        public virtual ICollection<MerchantInterest> MerchantInterests { get; set; }
        public virtual ICollection<MerchantLogHistory> MerchantLogHistories { get; set; }
        public virtual ICollection<ProfitStarLocationRequest> ProfitStarLocationRequests { get; set; }
        public virtual ICollection<SalesforceAPIResponse> SalesforceAPIResponses { get; set; }
        public virtual ICollection<MerchantDeviceProduct> MerchantDeviceProducts { get; set; }
        public virtual ICollection<BrandFee> BrandFees { get; set; }
        public virtual ICollection<BundledERR> BundledERRs { get; set; }
        public virtual ICollection<BundledPassThruInterchange> BundledPassThruInterchanges { get; set; }
        public virtual ICollection<BundledTiered> BundledTiereds { get; set; }
        public virtual ICollection<DiscoverCredit> DiscoverCredits { get; set; }
        public virtual ICollection<DiscoverDebit> DiscoverDebits { get; set; }
        public virtual ICollection<ERR> ERRs { get; set; }
        public virtual ICollection<MCCredit> MCCredits { get; set; }
        public virtual ICollection<MCDebit> MCDebits { get; set; }
        public virtual ICollection<MerchantDevice> MerchantDevices { get; set; }
        public virtual ICollection<MerchantPaymentCategory> MerchantPaymentCategories { get; set; }
        public virtual ICollection<MerchantProductOrService> MerchantProductOrServices { get; set; }
        public virtual ICollection<MerchantSignature> MerchantSignatures { get; set; }
        public virtual ICollection<MerchantTermsAndCondition> MerchantTermsAndConditions { get; set; }
        public virtual ICollection<MerchantVerification> MerchantVerifications { get; set; }
        public virtual ICollection<OtherFee> OtherFees { get; set; }
        public virtual ICollection<PassThruInterchange> PassThruInterchanges { get; set; }
        public virtual ICollection<PricingType> PricingTypes { get; set; }
        public virtual ICollection<Tiered> Tiereds { get; set; }
        public virtual ICollection<VisaCredit> VisaCredits { get; set; }
        public virtual ICollection<VisaDebit> VisaDebits { get; set; }
        public virtual ICollection<MerchantTransaction> MerchantTransaction { get; set; }
    }
}
