/*
 * Carries the merchant data needed to fill an agreement document: business and owner details, tax
 * and bank information, sales volumes and ticket sizes, card mix, signatures, sales rep and
 * product flags. Most fields are strings or nullable values, so absent data comes back as null
 * rather than as a default.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class MerchantAgreementPDFInfo_Result
    {
        public int? UserId { get; set; }
        public string MerchantIdExt { get; set; }
        public bool IsBusiness { get; set; }
        public string LocationNumber { get; set; }
        public string BusinessName { get; set; }
        public string BusinessCategoryName { get; set; }
        public string BusinesslegalName { get; set; }
        public string BusinessPhoneNumber { get; set; }
        public string EmailAddress { get; set; }
        public string BusinessURL { get; set; }
        public string BusinessAddress { get; set; }
        public long? MCCCodeID { get; set; }
        public string OrganizationType { get; set; }
        public string OwnerName { get; set; }
        public int? PercentageOfOwnership { get; set; }
        public string OwnerDOB { get; set; }
        public string OwnerAddress { get; set; }
        public string RapID { get; set; }
        public string FederalTaxIDType { get; set; }
        public string FederalTaxID { get; set; }
        public string BusinessOrganization { get; set; }
        public string StateIncorporated { get; set; }
        /// <summary>
        /// BusinessStartDate, like OwnerDOB and ExpiryDate, is a plain string; no date format is
        /// checked on this type.
        /// </summary>
        public string BusinessStartDate { get; set; }
        public string CurrentStatementsProvided { get; set; }
        public string Title { get; set; }
        public string SocialSecurity { get; set; }
        public string SSNLast4 { get; set; }
        public string DepositBankName { get; set; }
        public string TransitABANumber { get; set; }
        public string DepositAccountNumber { get; set; }
        public string CardNumber { get; set; }
        public string ExpiryDate { get; set; }
        public string CheckBankLetterProvided { get; set; }
        public string TotalAnnualSalesVolume { get; set; }
        public decimal? AnnualMCVISACreditSalesVolum { get; set; }
        public decimal? HighestTicketAmount { get; set; }
        public decimal? AnnualELVIBEXSalesVolume { get; set; }
        public decimal? AverageMCVISADiscoverTicket { get; set; }
        public string DiscountCollected { get; set; }
        public string PassThruNetworkFees { get; set; }
        public string merchantNumber { get; set; }
        public string MerchantEmail { get; set; }
        public string OrderDeliveredTime { get; set; }
        /// <summary>
        /// ShowMailTeliBusiInfo, CustomerDepositRequired, IsFastFundAvailable and IsPushToCard are
        /// nullable bools, so null stays distinct from false.
        /// </summary>
        public bool? ShowMailTeliBusiInfo { get; set; }
        public bool? CustomerDepositRequired { get; set; }
        public decimal? DepositePercent { get; set; }
        public string IsPropeLicenseVisible { get; set; }
        /// <summary>
        /// IsAnalyzerRun, IsBusiness, CardPresent, Moto and Country are non-nullable, so a missing
        /// value shows as false or zero, not null.
        /// </summary>
        public bool IsAnalyzerRun { get; set; }
        /// <summary>
        /// CardPresent and Moto are decimals while Internet is a string, so the three cannot be
        /// summed without parsing Internet first.
        /// </summary>
        public decimal CardPresent { get; set; }
        public decimal Moto { get; set; }
        public string Internet { get; set; }
        public string ELVIBEXCard { get; set; }
        public string ProductServicesYouSell { get; set; }
        public DateTime? SignatureDate { get; set; }
        public string MRInitialSign { get; set; }
        public string MRSign { get; set; }
        public int? NumberOfEmployee { get; set; }
        public int? NoOfTerminal { get; set; }
        public string Assessment { get; set; }
        public string SalesRepName { get; set; }
        public string ProftStarEnable { get; set; }
        public int? SingleMID { get; set; }
        public int? USMSS { get; set; }
        public string MerchantMid { get; set; }
        /// <summary>
        /// Country is a bool, not a name, and defaults to false.
        /// </summary>
        public bool Country { get; set; }
        public string SubBusinessName { get; set; }
        public string IsNetworkFee { get; set; }
        public bool? IsFastFundAvailable { get; set; }
        public decimal? MinimumFee { get; set; }
        public bool? IsPushToCard { get; set; }
        public string CardName { get; set; }
    }
}
