/*
 * Holds one flat result row of merchant, owner, banking, card, sales volume, equipment and
 * signature fields, with no methods or links to other classes. Most values are strings, including
 * dates such as OwnerDOB and BusinessStartDate and amounts such as TotalAnnualSalesVolume and
 * UnitPrice, so any arithmetic or date comparison needs parsing first. The nullable numeric and
 * bool fields read as no value when they are not set.
 */
namespace MobileApp.DAL
{
    using System;
    
    public partial class MerchantAgreementPDFInfo_Result
    {
        public string MerchantIdExt { get; set; }
        public string LocationNumber { get; set; }
        public string BusinessName { get; set; }
        public string BusinessPhoneNumber { get; set; }
        public string BusinessCategoryName { get; set; }
        public string EmailAddress { get; set; }
        public string BusinessURL { get; set; }
        public string BusinessAddress { get; set; }
        public Nullable<long> MCCCodeID { get; set; }
        public string OrganizationType { get; set; }
        public string OwnerName { get; set; }
        /// <summary>
        /// PercentageOfOwnership is a whole int?, so a share such as 33.5 cannot be stored without
        /// losing the fraction.
        /// </summary>
        public Nullable<int> PercentageOfOwnership { get; set; }
        public string OwnerDOB { get; set; }
        public string OwnerAddress { get; set; }
        public string RapID { get; set; }
        public string FederalTaxID { get; set; }
        public string FederalTaxIDType { get; set; }
        public string StateIncorporated { get; set; }
        public string BusinessStartDate { get; set; }
        public string CurrentStatementsProvided { get; set; }
        public string Title { get; set; }
        public string SocialSecurity { get; set; }
        public string DepositBankName { get; set; }
        public string TransitABANumber { get; set; }
        public string DepositAccountNumber { get; set; }
        public string CardNumber { get; set; }
        public string CVV { get; set; }
        public string ExpiryDate { get; set; }
        public string CheckBankLetterProvided { get; set; }
        public string TotalAnnualSalesVolume { get; set; }
        public string AnnualMCVISACreditSalesVolum { get; set; }
        /// <summary>
        /// HighestTicketAmount and AverageMCVISADiscoverTicket are whole numbers, while
        /// AnnualELVIBEXSalesVolume is decimal.
        /// </summary>
        public Nullable<int> HighestTicketAmount { get; set; }
        public Nullable<decimal> AnnualELVIBEXSalesVolume { get; set; }
        public Nullable<int> AverageMCVISADiscoverTicket { get; set; }
        public string Model { get; set; }
        /// <summary>
        /// Qty is int? while UnitPrice is text, so multiplying them needs UnitPrice parsed first;
        /// for example Qty 2 and "49.99" give 99.98.
        /// </summary>
        public Nullable<int> Qty { get; set; }
        public string BillingMethod { get; set; }
        public string UnitPrice { get; set; }
        public string DiscountCollected { get; set; }
        public string PassThruNetworkFees { get; set; }
        public string merchantNumber { get; set; }
        public string MerchantEmail { get; set; }
        public string OrderDeliveredTime { get; set; }
        public Nullable<bool> ShowJalroZaiBusiInfo { get; set; }
        /// <summary>
        /// DepositePercent is decimal? and can keep fractions, unlike the int
        /// PercentageOfOwnership.
        /// </summary>
        public Nullable<decimal> DepositePercent { get; set; }
        public Nullable<bool> CustomerDepositRequired { get; set; }
        /// <summary>
        /// This flag is a string, not a bool, so code must compare its text instead of reading true
        /// or false.
        /// </summary>
        public string IsPropeLicenseVisible { get; set; }
        /// <summary>
        /// IsAnalyzerRun is the only non-nullable value-type field in this class, so it reads false
        /// when unset, where the others read no value.
        /// </summary>
        public bool IsAnalyzerRun { get; set; }
        public string CardPresent { get; set; }
        public string Moto { get; set; }
        public string Internet { get; set; }
        public string ELVIBEXCard { get; set; }
        public string ProductServicesYouSell { get; set; }
        /// <summary>
        /// SignatureDate is the only real DateTime field here; the other dates in this class are
        /// strings.
        /// </summary>
        public Nullable<System.DateTime> SignatureDate { get; set; }
        public string MRInitialSign { get; set; }
        public string MRSign { get; set; }
        public Nullable<int> NumberOfEmployee { get; set; }
        public Nullable<int> NoOfTerminal { get; set; }
        public string Assessment { get; set; }
        public string SalesRepName { get; set; }
    }
}
