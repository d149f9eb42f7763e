/*
 * Holds one merchant's business profile: tax and legal identity, several address sets, operating
 * and point-of-sale answers, and external record identifiers. Each instance points to its owning
 * merchant through MerchantId and the MerchantBasicInformation navigation. That merchant lists it
 * in its BusinessDetail collection. The type has no logic, so values are stored exactly as
 * written, and any checking of tax IDs, ZIP codes or URLs has to happen in the code that fills it.
 */
using System;

namespace TwilioMessageServices.Entities
{
    public partial class BusinessDetail
    {
        public long ID { get; set; }
        /// <summary>
        /// Key of the owning MerchantBasicInformation row, a long like that class's ID; nothing
        /// here keeps it equal to the navigation's ID, so set the two together.
        /// </summary>
        public long MerchantId { get; set; }
        /// <summary>
        /// Plain bool flags such as this one default to false, so an unset flag looks the same as
        /// an explicit no; the Nullable&lt;bool&gt; fields further down can hold null for that
        /// case.
        /// </summary>
        public bool IsBusiness { get; set; }
        public bool IsFederalTaxId { get; set; }
        public string TaxID { get; set; }
        public string BusinessName { get; set; }
        public string MerchantSURINumber { get; set; }
        public string SateOfIncorporation { get; set; }
        public bool IsBusinessForeignEntity { get; set; }
        /// <summary>
        /// Nullable&lt;int&gt; counts stay null when not given, so zero is a real answer and not a
        /// marker for missing.
        /// </summary>
        public Nullable<int> NumberOfOutlet { get; set; }
        /// <summary>
        /// Stored as text, not a number, so no numeric range is enforced here.
        /// </summary>
        public string YearsInBusiness { get; set; }
        public string OrganizationType { get; set; }
        public string BusinessURL { get; set; }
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
        /// MCCCodeID is a nullable int while MCCCode further down is a nullable long; they are
        /// separate values and nothing here keeps them in step.
        /// </summary>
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
        /// <summary>
        /// Also declared on MerchantBasicInformation; the two flags are stored independently.
        /// </summary>
        public bool IsAnalyzerRun { get; set; }
        public string NaicsCode { get; set; }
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
    
        /// <summary>
        /// Virtual navigation to the owning merchant and the counterpart of
        /// MerchantBasicInformation.BusinessDetail; being virtual lets a data-access layer supply a
        /// subclass that loads it on demand.
        /// </summary>
        public virtual MerchantBasicInformation MerchantBasicInformation { get; set; }
    }
}
