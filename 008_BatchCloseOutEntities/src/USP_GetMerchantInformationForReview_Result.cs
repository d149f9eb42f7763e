/*
 * Holds one row of merchant review details as settable properties, with no behavior of its own: a
 * caller assigns each property and reads it back. Most values are strings, including dates, sales
 * volumes and yes/no answers. Counts and amounts that may be absent use Nullable types, so null
 * means "no value" rather than zero. The class is partial, so other declarations of the same class
 * in this namespace can add members to it.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    
    public partial class USP_GetMerchantInformationForReview_Result
    {
        /// <summary>
        /// Every string property starts as null until it is assigned, so code that formats, trims
        /// or compares these values must check for null first.
        /// </summary>
        public string CreditMerchantID { get; set; }
        public string MID { get; set; }
        public string MerchantIdExt { get; set; }
        public string LocationNumber { get; set; }
        public string BusinessName { get; set; }
        public string BusinessLegalName { get; set; }
        public string BusinessCategoryName { get; set; }
        public string BusinessPhoneNumber { get; set; }
        public string MerchantPhoneNumber { get; set; }
        /// <summary>
        /// DaysOpenPerWeek is a Nullable&lt;int&gt;: HasValue is false when no count was set,
        /// reading Value then throws InvalidOperationException, and GetValueOrDefault() returns 0
        /// instead.
        /// </summary>
        public Nullable<int> DaysOpenPerWeek { get; set; }
        public string EmailAddress { get; set; }
        public string BusinessURL { get; set; }
        public string BusinessAddress { get; set; }
        public string BusinessCityStateZip { get; set; }
        public string LegalAddress { get; set; }
        public string LegalCityStateZip { get; set; }
        public Nullable<long> MCCCodeID { get; set; }
        public string OrganizationType { get; set; }
        public string OwnerName { get; set; }
        public Nullable<int> PercentageOfOwnership { get; set; }
        /// <summary>
        /// OwnerDOB, BusinessStartDate and ExpiryDate are strings, so they must be parsed with a
        /// chosen format before any date comparison or date arithmetic.
        /// </summary>
        public string OwnerDOB { get; set; }
        public string OwnerAddress { get; set; }
        public string RepID { get; set; }
        public string FederalTaxIDType { get; set; }
        public string FederalTaxID { get; set; }
        public string SocialSecurity { get; set; }
        public string StateIncorporated { get; set; }
        public string BusinessStartDate { get; set; }
        public string CurrentStatementsProvided { get; set; }
        public string Title { get; set; }
        public string DepositBankName { get; set; }
        public string RoutingNumber { get; set; }
        public string DepositAccountNumber { get; set; }
        public string CardNumber { get; set; }
        public string ExpiryDate { get; set; }
        public string CheckBankLetterProvided { get; set; }
        /// <summary>
        /// The two sales volumes here are strings, while AnnualELVIBEXSalesVolume is a
        /// Nullable&lt;decimal&gt;. Adding them together means parsing the strings first; for
        /// example, decimal.Parse of "1200.50" gives 1200.50m.
        /// </summary>
        public string TotalAnnualSalesVolume { get; set; }
        public string AnnualMCVISACreditSalesVolum { get; set; }
        /// <summary>
        /// HighestTicketAmount and AverageMCVISADiscoverTicket are ints, so they hold whole numbers
        /// only. A decimal value such as 12.75 must be explicitly cast or rounded before
        /// assignment.
        /// </summary>
        public Nullable<int> HighestTicketAmount { get; set; }
        public Nullable<decimal> AnnualELVIBEXSalesVolume { get; set; }
        public Nullable<int> AverageMCVISADiscoverTicket { get; set; }
        public Nullable<decimal> FixedAnnualTransaction { get; set; }
        public Nullable<decimal> FixedAverageTransaction { get; set; }
        public string Model { get; set; }
        public Nullable<int> Qty { get; set; }
        public string MerchantEmail { get; set; }
        public string OrderDeliveredTime { get; set; }
        /// <summary>
        /// Each Nullable&lt;bool&gt; has three states. The test IsAnalyzerRun == true treats null
        /// like false, while IsAnalyzerRun.Value throws when the value is null.
        /// </summary>
        public Nullable<bool> ShowMailTeliBusiInfo { get; set; }
        public Nullable<bool> CustomerDepositRequired { get; set; }
        public Nullable<decimal> DepositePercent { get; set; }
        /// <summary>
        /// IsPropeLicenseVisible is a string rather than a bool, so it is tested by string
        /// comparison and cannot be used directly as an if condition.
        /// </summary>
        public string IsPropeLicenseVisible { get; set; }
        public Nullable<bool> IsAnalyzerRun { get; set; }
        public string ELVIBEXCard { get; set; }
        public string ProductServicesYouSell { get; set; }
        /// <summary>
        /// SignatureDate is the only DateTime-typed date in this class, so it is the only date that
        /// can be compared without parsing.
        /// </summary>
        public Nullable<System.DateTime> SignatureDate { get; set; }
        public string MRInitialSign { get; set; }
        public string MRSign { get; set; }
        public Nullable<int> NumberOfEmployee { get; set; }
        public string Assessment { get; set; }
        public string SalesRepName { get; set; }
        public string PFACHierarchy { get; set; }
        public string CreditTerminalID { get; set; }
        public string BoardingRefID { get; set; }
        public string EntityId { get; set; }
        public string LocationId { get; set; }
        public string ApplicationId { get; set; }
        public string TransactionId { get; set; }
    }
}
