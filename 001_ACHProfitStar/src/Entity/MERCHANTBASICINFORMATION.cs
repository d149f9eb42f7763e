/*
 * Represents one merchant: contact data, registration and approval flags, sales representative
 * fields, external ids, and the collection of its BusinessDetail rows. The constructor seeds that
 * collection so code can add profiles to a new merchant before it is saved.
 */
namespace ACHProfitStar.Entity
{
    using System;
    using System.Collections.Generic;
    
public class MerchantBasicInformation
{
    /// <summary>
    /// Creating the empty HashSet here means a newly constructed merchant never starts with a null
    /// BusinessDetail. A later assignment through the setter can still replace the set or null it.
    /// </summary>
    public MerchantBasicInformation()
    {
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
    public Nullable<decimal> Latitude { get; set; }
    public Nullable<decimal> Longitude { get; set; }
    public bool IsUSBased { get; set; }
    public string OriginatingSource { get; set; }
    public bool IsAcceptTermsAndConditions { get; set; }
    public string TermsAndConditions { get; set; }
    public string Elvibex_SellerID { get; set; }
    public bool IsEmailValidated { get; set; }
    /// <summary>
    /// CurrentLocationNumber is a plain int and starts at 0 on a new instance. BusinessDetail and
    /// AccountInformation carry their own nullable LocationNumber, which this class does not
    /// update.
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

    public virtual ICollection<BusinessDetail> BusinessDetail { get; set; }
}
}
