/*
 * Carries one business profile for a merchant: legal and trade names, tax ids, several address
 * blocks, classification codes, point-of-sale setup answers, document paths, external ids and
 * production flags. The virtual MerchantBasicInformation navigation is the single-reference side
 * of that entity's BusinessDetail collection, so one merchant can own many of these rows.
 */
namespace ACHProfitStar.Entity
{
    using System;
    
public class BusinessDetail
{
    public long ID { get; set; }
    /// <summary>
    /// MerchantId is a non-nullable long, so it cannot be left empty. A new instance starts at 0
    /// until it is assigned.
    /// </summary>
    public long MerchantId { get; set; }
    public bool IsBusiness { get; set; }
    public bool IsFederalTaxId { get; set; }
    public string TaxID { get; set; }
    public string BusinessName { get; set; }
    public string MerchantSURINumber { get; set; }
    public string SateOfIncorporation { get; set; }
    public bool IsBusinessForeignEntity { get; set; }
    public Nullable<int> NumberOfOutlet { get; set; }
    public string YearsInBusiness { get; set; }
    public string OrganizationType { get; set; }
    public string BusinessURL { get; set; }
    public string Suite { get; set; }
    /// <summary>
    /// Three address groups sit side by side: the plain Street/City/State/ZIP group, the M_ group
    /// and the DBA group, each with its own second-line or suite field. Nothing here copies one
    /// group into another.
    /// </summary>
    public string Street { get; set; }
    public string City { get; set; }
    public string State { get; set; }
    public string ZIP { get; set; }
    public string BusinessPhoneNumber { get; set; }
    public string Status { get; set; }
    public string MerchantSuriFilePath { get; set; }
    public string MoreDocument { get; set; }
    public string MoreDocumentForTax { get; set; }
    public string StatusForTax { get; set; }
    public Nullable<int> MCCCodeID { get; set; }
    public Nullable<int> PrimaryUseId { get; set; }
    public bool IsAcceptTip { get; set; }
    public string ProductAndServices { get; set; }
    public string M_Street { get; set; }
    public string M_City { get; set; }
    public string M_State { get; set; }
    public string M_ZIP { get; set; }
    public string AddressLine2 { get; set; }
    public string MAddressLine2 { get; set; }
    public string DBAName { get; set; }
    public string DBAStreet { get; set; }
    public string DBASuite { get; set; }
    public string DBACity { get; set; }
    public string DBAZip { get; set; }
    public string DBAState { get; set; }
    /// <summary>
    /// From here on, most setup answers are bool?, so null means unanswered and differs from false.
    /// The plain bool fields, such as IsAnalyzerRun and IsTaxIdVerifyByKYC, default to false
    /// instead.
    /// </summary>
    public Nullable<bool> IsInventoryManageByPos { get; set; }
    public Nullable<bool> IsPrintKitchenBar { get; set; }
    public Nullable<bool> IsCashDrawer { get; set; }
    public Nullable<bool> IsPaperReciepts { get; set; }
    public Nullable<bool> IsInternet { get; set; }
    public Nullable<bool> IsWifi { get; set; }
    public Nullable<int> LocationNumber { get; set; }
    public Nullable<bool> IsSingleLegelEntityForAllLocation { get; set; }
    public Nullable<bool> IsDepositedSameAccount { get; set; }
    public Nullable<bool> IsSplitPayment { get; set; }
    public Nullable<bool> IsTableMapPos { get; set; }
    public Nullable<bool> IsPhysicalInventoryList { get; set; }
    public Nullable<bool> IsInventoryPublished { get; set; }
    public string ContactId { get; set; }
    public string AccountId { get; set; }
    public string MSS_CId { get; set; }
    public string opportunityId { get; set; }
    public string GiftCardLogoPath { get; set; }
    public string InventoryFilePath { get; set; }
    public Nullable<bool> IsCurrentTechnology { get; set; }
    public string FacilitateName { get; set; }
    public string FacilitateContact { get; set; }
    public string POSName { get; set; }
    public Nullable<bool> IsUnderwrite { get; set; }
    public string Product_Service { get; set; }
    public bool IsAnalyzerRun { get; set; }
    public string NaicsCode { get; set; }
    /// <summary>
    /// MCCCode is a long? while MCCCodeID is an int?, and NaicsCode is text while
    /// InvalidProfitStarNaicsCode is a long?. These are separate columns with no conversion between
    /// them.
    /// </summary>
    public Nullable<long> MCCCode { get; set; }
    public Nullable<bool> IsAddModifiersToYourOrders { get; set; }
    public Nullable<bool> IsTrackCostOfGoodsFromInventory { get; set; }
    public string BusinessLegalName { get; set; }
    public string PFACMerchantId { get; set; }
    public string PFACOrderId { get; set; }
    public Nullable<bool> IsTransactionAdjustTip { get; set; }
    public Nullable<bool> IsTerminalPrintReport { get; set; }
    public Nullable<int> DaysOpenPerWeek { get; set; }
    public string AnalyzerTicketID { get; set; }
    public Nullable<bool> IsSundayTransaction { get; set; }
    public bool IsAnalyzerShowMerchant { get; set; }
    public bool IsTaxIdVerifyByKYC { get; set; }
    public string TerminalZendeskTicketID { get; set; }
    public bool IsSevenPercentSuri { get; set; }
    /// <summary>
    /// TimeZoneId and TimeZoneName are stored separately, and this class does not keep them in
    /// step.
    /// </summary>
    public Nullable<int> TimeZoneId { get; set; }
    public string TimeZoneName { get; set; }
    public Nullable<long> InvalidProfitStarNaicsCode { get; set; }
    public string SuriLegalName { get; set; }
    public Nullable<bool> IsProductionKey { get; set; }
    /// <summary>
    /// There is no range check here, so any decimal, including a negative one, or null can be
    /// stored.
    /// </summary>
    public Nullable<decimal> ProfitMargin { get; set; }
    public bool IsFDGLIsProduction { get; set; }
    public bool IsProfitStarOnProduction { get; set; }
    public Nullable<bool> IsBusinessURL { get; set; }
    public Nullable<bool> IsTableAssign { get; set; }
    public Nullable<bool> IsRPAInstalled { get; set; }
    public bool OpportunityStatus { get; set; }
    public Nullable<bool> IsCashAutoDrawer { get; set; }
    public Nullable<bool> IsServiceResto { get; set; }
    public string FacilitateEmail { get; set; }
    public Nullable<bool> IsageneteNoRetendor { get; set; }
    public Nullable<bool> IsSignerSameforAllLocations { get; set; }

    /// <summary>
    /// This is virtual so EF can substitute a lazy-loading proxy when lazy loading is enabled. On a
    /// new instance it stays null until it is set or loaded.
    /// </summary>
    public virtual MerchantBasicInformation MerchantBasicInformation { get; set; }
}
}
