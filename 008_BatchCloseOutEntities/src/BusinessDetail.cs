/*
 * Holds one merchant's business profile as a flat set of properties: identity and tax values,
 * three address groups, point-of-sale and setup answers, external record identifiers and status
 * flags. It links to the merchant through MerchantId and the MerchantBasicInformation reference.
 * There is no validation or logic, so every rule about which values go together lives in the code
 * that reads and writes it.
 */
namespace BatchCloseOut.Entities
{
    public class BusinessDetail
    {
        public long ID { get; set; }
        public long MerchantId { get; set; }
        /// <summary>
        /// IsBusiness and IsFederalTaxId are plain bool and default to false, so a fresh object
        /// cannot tell an unanswered question from a no.
        /// </summary>
        public bool IsBusiness { get; set; }
        public bool IsFederalTaxId { get; set; }
        public string TaxID { get; set; }
        public string BusinessName { get; set; }
        public string MerchantSURINumber { get; set; }
        public string SateOfIncorporation { get; set; }
        public bool IsBusinessForeignEntity { get; set; }
        /// <summary>
        /// The outlet count is int? while YearsInBusiness below is a string, so only the outlet
        /// count can be used in arithmetic without parsing.
        /// </summary>
        public int? NumberOfOutlet { get; set; }
        public string YearsInBusiness { get; set; }
        public string OrganizationType { get; set; }
        public string BusinessURL { get; set; }
        public string Suite { get; set; }
        /// <summary>
        /// Street, City, State and ZIP form one of three address groups; the M_ and DBA groups
        /// below repeat the pattern with their own fields, and nothing here copies one group into
        /// another.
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
        /// <summary>
        /// MCCCodeID is int? while MCCCode further down is long?; they are separate properties, and
        /// setting one leaves the other unchanged.
        /// </summary>
        public int? MCCCodeID { get; set; }
        public int? PrimaryUseId { get; set; }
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
        /// From here most setup answers are bool?, so null is a third state distinct from false,
        /// and callers have to choose how to read it.
        /// </summary>
        public bool? IsInventoryManageByPos { get; set; }
        public bool? IsPrintKitchenBar { get; set; }
        public bool? IsCashDrawer { get; set; }
        public bool? IsPaperReciepts { get; set; }
        public bool? IsInternet { get; set; }
        public bool? IsWifi { get; set; }
        public int? LocationNumber { get; set; }
        public bool? IsSingleLegelEntityForAllLocation { get; set; }
        public bool? IsDepositedSameAccount { get; set; }
        public bool? IsSplitPayment { get; set; }
        public bool? IsTableMapPos { get; set; }
        public bool? IsPhysicalInventoryList { get; set; }
        public bool? IsInventoryPublished { get; set; }
        /// <summary>
        /// These identifiers are kept as strings with no format check, and null and an empty string
        /// are different values to any comparison.
        /// </summary>
        public string ContactId { get; set; }
        public string AccountId { get; set; }
        public string MSS_CId { get; set; }
        public string opportunityId { get; set; }
        public string GiftCardLogoPath { get; set; }
        public string InventoryFilePath { get; set; }
        public bool? IsCurrentTechnology { get; set; }
        public string FacilitateName { get; set; }
        public string FacilitateContact { get; set; }
        public string POSName { get; set; }
        public bool? IsUnderwrite { get; set; }
        public string Product_Service { get; set; }
        public bool IsAnalyzerRun { get; set; }
        public string NaicsCode { get; set; }
        public long? MCCCode { get; set; }
        public bool? IsAddModifiersToYourOrders { get; set; }
        public bool? IsTrackCostOfGoodsFromInventory { get; set; }
        public string BusinessLegalName { get; set; }
        public string PFACMerchantId { get; set; }
        public string PFACOrderId { get; set; }
        public bool? IsTransactionAdjustTip { get; set; }
        public bool? IsTerminalPrintReport { get; set; }
        public int? DaysOpenPerWeek { get; set; }
        public string AnalyzerTicketID { get; set; }
        public bool? IsSundayTransaction { get; set; }
        public bool IsAnalyzerShowMerchant { get; set; }
        public bool IsTaxIdVerifyByKYC { get; set; }
        public string TerminalZendeskTicketID { get; set; }
        public bool IsSevenPercentSuri { get; set; }
        public int? TimeZoneId { get; set; }
        public string TimeZoneName { get; set; }
        public long? InvalidProfitStarNaicsCode { get; set; }
        public string SuriLegalName { get; set; }
        public bool? IsProductionKey { get; set; }
        /// <summary>
        /// ProfitMargin is decimal?, so a missing margin is null rather than zero, and any sum over
        /// it needs a rule for null.
        /// </summary>
        public decimal? ProfitMargin { get; set; }
        public bool IsFDGLIsProduction { get; set; }
        public bool IsProfitStarOnProduction { get; set; }
        public bool? IsBusinessURL { get; set; }
        public bool? IsTableAssign { get; set; }
        public bool? IsRPAInstalled { get; set; }
        /// <summary>
        /// OpportunityStatus is a plain bool, so it holds only true or false, with false when never
        /// set.
        /// </summary>
        public bool OpportunityStatus { get; set; }
        public bool? IsCashAutoDrawer { get; set; }
        public bool? IsServiceResto { get; set; }
        public string FacilitateEmail { get; set; }
        public bool? IsageneteNoRetendor { get; set; }
        public bool? IsSignerSameforAllLocations { get; set; }
        public long? ZendeskTicketId { get; set; }
        
        /// <summary>
        /// Virtual reference to the merchant record; it is not filled from MerchantId here, so the
        /// two can disagree if only one is assigned.
        /// </summary>
        public virtual MerchantBasicInformation MerchantBasicInformation { get; set; }
    }
}
