/*
 * Holds one flat history row for a merchant that gathers contact, device, payout, business
 * address, processing and tax fields into a single record. Many of these fields carry the same
 * member names as fields kept separately in MerchantPaymentMode, MerchantProductOrService and
 * MerchantTransaction. The class has no behaviour, since every member is an auto-property, so
 * copying from those entities is plain assignment by name, apart from the type differences noted
 * below. Two virtual navigation properties tie the row to a User and a MerchantBasicInformation.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class MerchantLogHistory
    {
        public long ID { get; set; }
        public long MerchantId { get; set; }
        public int UserId { get; set; }
        public string EmailAddress { get; set; }
        public string Country { get; set; }
        /// <summary>
        /// Nullable&lt;bool&gt; keeps three states (null when not answered, true, false), so read
        /// it with GetValueOrDefault() or a HasValue test rather than a direct cast.
        /// </summary>
        public Nullable<bool> IsSales { get; set; }
        public string MerchantPhoneNumber { get; set; }
        public bool IsMerchantRegistered { get; set; }
        public string ApplicationID { get; set; }
        /// <summary>
        /// Each of the six flags starting here has a string count member of matching name at the
        /// end of the class. Nothing links a flag to its count, so a false flag stored with a count
        /// of "2" is accepted.
        /// </summary>
        public bool IsBelviRiaMobilePay { get; set; }
        public bool IsCloverGo { get; set; }
        public bool IsCloverFlex { get; set; }
        public bool IsCloverMobile { get; set; }
        public bool IsCloverStation { get; set; }
        public bool IsCloverMini { get; set; }
        public bool IsCurrentTechnology { get; set; }
        public string POSName { get; set; }
        public string FacilitateName { get; set; }
        public string FacilitateContact { get; set; }
        public string MerchantPaymentMode { get; set; }
        public string RoutingNumber { get; set; }
        public string AccountNumber { get; set; }
        public string UploadDocument { get; set; }
        public bool IsPushToCard { get; set; }
        public string CardNumber { get; set; }
        public string CVV { get; set; }
        public string ExpiryDate { get; set; }
        public string BankName { get; set; }
        public Nullable<decimal> BundleRate { get; set; }
        public Nullable<int> PrimaryUseId { get; set; }
        public Nullable<int> UsageTypeId { get; set; }
        public string ProductAndServices { get; set; }
        public string PaymentCategory { get; set; }
        public string OrganizationType { get; set; }
        public string PRBusinessLicenceNumber { get; set; }
        /// <summary>
        /// The same SateOfIncorporation spelling is used in MerchantProductOrService, so a copy by
        /// member name between the two finds a match.
        /// </summary>
        public string SateOfIncorporation { get; set; }
        public string BusinessLegalName { get; set; }
        public string Street { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string ZIP { get; set; }
        public bool ConfirmBusiness { get; set; }
        public bool NotMyBusiness { get; set; }
        public bool IAmNotOwner { get; set; }
        public bool IsAcceptTip { get; set; }
        /// <summary>
        /// The M_-prefixed members repeat the Street, City, State and ZIP set as a second, separate
        /// address, and nothing here fills them from the first set when they are null or empty.
        /// </summary>
        public string M_Street { get; set; }
        public string M_City { get; set; }
        public string M_State { get; set; }
        public string M_ZIP { get; set; }
        public bool IsAcceptCard { get; set; }
        public string Last1MonthProcessingStatement { get; set; }
        public string AverageTransactionSize { get; set; }
        public bool IsCustomerPayFaceToFace { get; set; }
        public string ServiceCompletedTakenTime { get; set; }
        public bool IsRequireDeposite { get; set; }
        public Nullable<decimal> DepositePercent { get; set; }
        public string ExpectedMonthlyCardSale { get; set; }
        /// <summary>
        /// AnnualVolume is int? here but a string in MerchantTransaction, so filling this row from
        /// that entity needs a parse. A value such as "1,200,000" or an empty string will not
        /// convert with int.Parse.
        /// </summary>
        public Nullable<int> AnnualVolume { get; set; }
        public Nullable<int> AverageTicket { get; set; }
        public Nullable<int> HighestTicket { get; set; }
        public string SENumber { get; set; }
        public Nullable<int> OwnershipCount { get; set; }
        public bool IsBusiness { get; set; }
        public string TaxID { get; set; }
        public string BusinessName { get; set; }
        public string MerchantSURINumber { get; set; }
        public bool IsBusinessForeignEntity { get; set; }
        public Nullable<int> NumberOfOutlet { get; set; }
        public string YearsInBusiness { get; set; }
        public string BusinessURL { get; set; }
        public string Suite { get; set; }
        public string BusinessPhoneNumber { get; set; }
        public string MerchantSuriFilePath { get; set; }
        public string MoreDocumentForTax { get; set; }
        public string StatusForTax { get; set; }
        public Nullable<int> MCCCodeID { get; set; }
        public string Comment { get; set; }
        public string MoreDocument { get; set; }
        public string DocumentType { get; set; }
        public string Status { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public Nullable<System.DateTime> ModifyDate { get; set; }
        /// <summary>
        /// The counts are strings, not numbers, so summing or comparing them needs parsing that
        /// must handle null or non-numeric text.
        /// </summary>
        public string BelviRiaMobilePayCount { get; set; }
        public string CloverGoCount { get; set; }
        public string CloverFlexCount { get; set; }
        public string CloverMobileCount { get; set; }
        public string CloverStationCount { get; set; }
        public string CloverMiniCount { get; set; }
    
        /// <summary>
        /// User and MerchantBasicInformation may be null on an instance where they were never
        /// assigned, while the plain UserId and MerchantId values above do not depend on them.
        /// </summary>
        public virtual User User { get; set; }
        public virtual MerchantBasicInformation MerchantBasicInformation { get; set; }
    }
}
