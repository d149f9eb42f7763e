/*
 * Holds one merchant profile as a long list of auto-properties. It covers contact and address
 * details, ownership and identity data, bank account details, financial statement figures, sales
 * channel mix and product defaults. Every field except ID and the two category ids is a string.
 * Numbers, percentages, dates and yes/no answers therefore arrive as text and must be parsed by
 * whoever reads them. The class has no constructor, validation or logic, so unset strings read
 * null and nothing checks that related fields agree.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class SalesForceMerchant
    {
        /// <summary>
        /// Long and non-nullable, so a new instance starts with ID 0. MerchantID below is a
        /// separate string and is not derived from it.
        /// </summary>
        public long ID { get; set; }
        public string MerchantID { get; set; }
        public string MerchantName { get; set; }
        /// <summary>
        /// Location and the address fields are free text. Street, City, State and ZipCode sit
        /// beside Address1 to Address3, PostalCode and Province, and this class does not merge the
        /// two sets or choose between them.
        /// </summary>
        public string Location { get; set; }
        public string Email { get; set; }
        public string Phone { get; set; }
        public string Street { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string ZipCode { get; set; }
        public string Country { get; set; }
        public string BusinessTechnicalInformation { get; set; }
        public string BusinessContactInformation { get; set; }
        /// <summary>
        /// SSN, DOB and the other identity fields are stored as given in plain string properties.
        /// No format or length rule applies here, and DOB is not a parsed date.
        /// </summary>
        public string SSN { get; set; }
        public string DOB { get; set; }
        public string MoreinfoforIDM_Upload_DL_Passport_SSN { get; set; }
        public string BusinessID { get; set; }
        public string BusinessOwnerName { get; set; }
        public string BusinessCertificateOfIncorporation { get; set; }
        public string BusinessHeirarchyInformation { get; set; }
        public string BusinessPlan { get; set; }
        public string CardHolderBreachInformation { get; set; }
        public string CardHolderTimeOfCharge { get; set; }
        public string OwnersDriversLicenseOrPassport { get; set; }
        public string EducationInformation { get; set; }
        public string PCIComplianceStatus { get; set; }
        public string OwnerUtilityBill { get; set; }
        public string PaymentMethods { get; set; }
        public string RegisteredAsAPaymentfacilitator { get; set; }
        public string USDomicility { get; set; }
        public string ViolationNoticeFromCardBrand { get; set; }
        public string BankReference { get; set; }
        public string BusinessFinancialContact { get; set; }
        public string BusinessTechnicalContact { get; set; }
        public string BankStatements3Months { get; set; }
        public string BusinessFinancials { get; set; }
        public string ProcessingStatements3Months { get; set; }
        public string ProfessionalLicenseCheck { get; set; }
        public string MATCHReview { get; set; }
        public string OFACcheck { get; set; }
        /// <summary>
        /// Ratio, count and rating answers such as TransactionRefundRatio and NumberOfOutlets are
        /// text, so comparing them numerically requires parsing first. Compared as strings, 10
        /// sorts before 9.
        /// </summary>
        public string TransactionMaximumNumberPerCard { get; set; }
        public string TransactionRefundRatio { get; set; }
        public string NumberOfOutlets { get; set; }
        public string BbbRating { get; set; }
        public string Complaints12Months { get; set; }
        public string OFACReviewPassed { get; set; }
        public string TotalDocumentsNumber { get; set; }
        public string SiteVisitation { get; set; }
        public string OnSiteVisitPerformed { get; set; }
        public string ProductsandServicesSold { get; set; }
        public string Mcc { get; set; }
        /// <summary>
        /// AnnualVolume, AverageTicket and HighestTicket are strings here, unlike the Int32 tickets
        /// in Risk_VVelocityInfo. Moving values between the two needs an explicit parse.
        /// </summary>
        public string AnnualVolume { get; set; }
        public string AverageTicket { get; set; }
        public string HighestTicket { get; set; }
        public string Category { get; set; }
        public string ContactType { get; set; }
        public string PostalCode { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string Address3 { get; set; }
        public string Url { get; set; }
        public string Province { get; set; }
        public string TimeframeforDelivery { get; set; }
        /// <summary>
        /// The delivery percentages for 0, 7, 14 and 30 days are independent strings. Nothing here
        /// checks that they fall in range or are consistent with each other.
        /// </summary>
        public string PercentDelivered0Days { get; set; }
        public string PercentDelivered7Days { get; set; }
        public string PercentDelivered14Days { get; set; }
        public string PercentDelivered30Days { get; set; }
        /// <summary>
        /// FaceToFace and the phone-or-email and internet percentages are likewise separate text
        /// values, with no check that they total 100.
        /// </summary>
        public string FaceToFace { get; set; }
        public string PercentTransactionsOverPhoneorEmail { get; set; }
        public string PercentTransactionsOverInternet { get; set; }
        public string PercentTransactionsOverInternetMyProperty { get; set; }
        public string StateOfIncorporation { get; set; }
        public string TaxFilingName { get; set; }
        public string IstheBusinessaForeignEntity { get; set; }
        public string TinRequestedGuid { get; set; }
        public string DbaName { get; set; }
        public string LegalName { get; set; }
        public string EmployeeIdentificationNumber { get; set; }
        public string YearsInBusiness { get; set; }
        public string YearsAtLocation { get; set; }
        public string OrganizationType { get; set; }
        public string Obtained { get; set; }
        public string Type { get; set; }
        /// <summary>
        /// EndDate and the financial figures that follow, through DebtToTNWRatio, are text. Ratios
        /// such as CurrentRation are stored as given and are not computed from the asset and
        /// liability fields.
        /// </summary>
        public string EndDate { get; set; }
        public string Cash { get; set; }
        public string NumberOfMonths { get; set; }
        public string TotalRevenue { get; set; }
        public string NetIncome { get; set; }
        public string TotalAssetsnetIncome { get; set; }
        public string TotalLiabilities { get; set; }
        public string TangibleNetWorth { get; set; }
        public string WorkingCapital { get; set; }
        public string CurrentRation { get; set; }
        public string DebtToTNWRatio { get; set; }
        public string EcommerceIndicator { get; set; }
        public string CityUrlPhone { get; set; }
        public string ClientRegion { get; set; }
        public string ResidentStatus { get; set; }
        public string SalesChannel { get; set; }
        public string SalesCurrency { get; set; }
        public string PricingType { get; set; }
        public string YearIncorporated { get; set; }
        /// <summary>
        /// Visa, Mc, Discover and Elvibex are strings rather than bools, so their meaning depends
        /// on the text written to them.
        /// </summary>
        public string Visa { get; set; }
        public string Mc { get; set; }
        public string Discover { get; set; }
        public string Elvibex { get; set; }
        public string ContactName { get; set; }
        public string ContractSignDate { get; set; }
        public string legalContactName { get; set; }
        public string IrsSparkExclusion { get; set; }
        public string BusinessToBusiness { get; set; }
        public string BusinessToConsumer { get; set; }
        public string PercentageOfTotalAnnualVolume { get; set; }
        /// <summary>
        /// The bank account fields are plain strings, so leading zeros are kept because no numeric
        /// conversion happens here.
        /// </summary>
        public string AbaNumber { get; set; }
        public string AccountNumber { get; set; }
        public string InstName { get; set; }
        public string AccountType { get; set; }
        public string NationalId { get; set; }
        public string NationalIdType { get; set; }
        public string Title { get; set; }
        public string TaxId { get; set; }
        /// <summary>
        /// IsPrimary is text, not a bool, so callers must agree on which strings mean yes.
        /// </summary>
        public string PercentageOwnership { get; set; }
        public string IsPrimary { get; set; }
        public string IsCreditBureauReportAvailable { get; set; }
        public string BureauScore { get; set; }
        public string GovernmentDocumentVerified { get; set; }
        public string GovernmentDocument { get; set; }
        public string Gender { get; set; }
        public string ThirdPartyDatabaseVerified { get; set; }
        public string ThirdPartyDatabaseType { get; set; }
        public string ProductId { get; set; }
        public string DefaultAmt { get; set; }
        public string FeeDefault { get; set; }
        public string RateDefault { get; set; }
        public string Quantity { get; set; }
        /// <summary>
        /// The only nullable numeric fields in the class; an unset category reads null rather than
        /// 0.
        /// </summary>
        public int? BusinessCategoryId { get; set; }
        public int? BusinessSubCategoryId { get; set; }
    }
}
