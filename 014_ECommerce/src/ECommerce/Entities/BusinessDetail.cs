/*
 * Holds a merchant's business profile as a flat property bag: legal and tax identity, several
 * address sets, point-of-sale setup answers, status flags and a link to the merchant's basic
 * information. No property has logic, so any rule about valid values lives in the code that fills
 * or reads it. Plain bool flags read false when unset. The Nullable<bool> flags can also be null,
 * which lets a caller tell an unanswered question from a "no".
 */
using System;

namespace ECommerce.Entities
{
    public class BusinessDetail
    {
        public long ID { get; set; }
        /// <summary>
        /// MerchantId ties this row to a merchant, but nothing here checks it against the
        /// MerchantBasicInformation navigation property.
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
        /// <summary>
        /// Held as text, so no number format or range is enforced here.
        /// </summary>
        public string YearsInBusiness { get; set; }
        public string OrganizationType { get; set; }
        public string BusinessURL { get; set; }
        /// <summary>
        /// This is the primary address set: Suite and AddressLine2 go with Street, City, State and
        /// ZIP.
        /// </summary>
        public string Suite { get; set; }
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
        /// MCCCodeID (int?) and MCCCode (long?) are separate fields of different types, and this
        /// class does not keep them in step.
        /// </summary>
        public Nullable<int> MCCCodeID { get; set; }
        public Nullable<int> PrimaryUseId { get; set; }
        public bool IsAcceptTip { get; set; }
        public string ProductAndServices { get; set; }
        /// <summary>
        /// This is a second address set, which uses MAddressLine2 for its second line. It is
        /// independent of the primary set, and nothing here copies one into the other.
        /// </summary>
        public string M_Street { get; set; }
        public string M_City { get; set; }
        public string M_State { get; set; }
        public string M_ZIP { get; set; }
        public string AddressLine2 { get; set; }
        public string MAddressLine2 { get; set; }
        /// <summary>
        /// This third address set goes with DBAName and is also independent of the other two.
        /// </summary>
        public string DBAName { get; set; }
        public string DBAStreet { get; set; }
        public string DBASuite { get; set; }
        public string DBACity { get; set; }
        public string DBAZip { get; set; }
        public string DBAState { get; set; }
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
        /// <summary>
        /// NaicsCode is text, while InvalidProfitStarNaicsCode is a long?, so moving a value
        /// between them needs a parse or format step outside this class.
        /// </summary>
        public string NaicsCode { get; set; }
        public Nullable<long> MCCCode { get; set; }
        public Nullable<bool> IsAddModifiersToYourOrders { get; set; }
        public Nullable<bool> IsTrackCostOfGoodsFromInventory { get; set; }
        public string BusinessLegalName { get; set; }
        public string PFACMerchantId { get; set; }
        public string PFACOrderId { get; set; }
        public Nullable<bool> IsTransactionAdjustTip { get; set; }
        public Nullable<bool> IsTerminalPrintReport { get; set; }
        /// <summary>
        /// Nullable, and no range is enforced here.
        /// </summary>
        public Nullable<int> DaysOpenPerWeek { get; set; }
        public string AnalyzerTicketID { get; set; }
        public Nullable<bool> IsSundayTransaction { get; set; }
        public bool IsAnalyzerShowMerchant { get; set; }
        public bool IsTaxIdVerifyByKYC { get; set; }
        /// <summary>
        /// The ticket references differ in type: AnalyzerTicketID and this one are strings, while
        /// the ticket ID further down is a long?.
        /// </summary>
        public string TerminalZendeskTicketID { get; set; }
        public bool IsSevenPercentSuri { get; set; }
        /// <summary>
        /// TimeZoneId and TimeZoneName are set separately; nothing here derives the name from the
        /// ID.
        /// </summary>
        public Nullable<int> TimeZoneId { get; set; }
        public string TimeZoneName { get; set; }
        public Nullable<long> InvalidProfitStarNaicsCode { get; set; }
        public string SuriLegalName { get; set; }
        public Nullable<bool> IsProductionKey { get; set; }
        /// <summary>
        /// Nullable decimal, so a margin can be absent rather than zero.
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
        public Nullable<long> ZendeskTicketId { get; set; }
        /// <summary>
        /// A date held as text; no format is parsed or checked here.
        /// </summary>
        public string UploadedFileDate { get; set; }
    
        /// <summary>
        /// Navigation to the related MerchantBasicInformation. It is virtual, so a derived type can
        /// override how it is read.
        /// </summary>
        public virtual MerchantBasicInformation MerchantBasicInformation { get; set; }
    }
}
