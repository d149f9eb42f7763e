/*
 * Holds the full business profile of one merchant as plain settable properties: identity and tax
 * data, two address sets, point-of-sale and payment answers, volume figures and time zone. Most
 * yes/no answers are nullable, so an unanswered question stays distinct from false, and a test
 * such as IsWifi == true treats null as no. Several figures (YearsInBusiness,
 * AverageTransactionSize, ExpectedMonthlyCardSale, AnnualVolume, MonthlyCCVolume) are strings
 * while others are int? or decimal?, so comparing across them needs parsing first.
 */
namespace BatchCloseOut.Entities
{
    public class GetBusinessDetailInfo_Result
    {
        public long MerchantId { get; set; }
        /// <summary>
        /// IsBusiness, IsBusinessForeignEntity and IsAnalyzerRun are non-nullable, so an unset
        /// value reads as false rather than unknown.
        /// </summary>
        public bool IsBusiness { get; set; }
        public string TaxID { get; set; }
        public bool IsBusinessForeignEntity { get; set; }
        public string MerchantSURINumber { get; set; }
        public string SateOfIncorporation { get; set; }
        public string YearsInBusiness { get; set; }
        public int? DaysOpenPerWeek { get; set; }
        public string BusinessURL { get; set; }
        public string BusinessPhoneNumber { get; set; }
        public string MoreDocument { get; set; }
        public int? NumberOfOutlet { get; set; }
        public string Status { get; set; }
        public string BusinessName { get; set; }
        public string BusinessLegalName { get; set; }
        /// <summary>
        /// The M_-prefixed fields, together with MAddressLine2, form a second address kept apart
        /// from Street, State, City, ZIP and AddressLine2; callers must pick the right set.
        /// </summary>
        public string M_Street { get; set; }
        public int? LocationNumber { get; set; }
        public string M_State { get; set; }
        public string M_City { get; set; }
        public string M_ZIP { get; set; }
        public string Street { get; set; }
        public string State { get; set; }
        public string City { get; set; }
        public string ZIP { get; set; }
        public string AddressLine2 { get; set; }
        public string MAddressLine2 { get; set; }
        public int? PrimaryUseId { get; set; }
        public string MerchantSuriFilePath { get; set; }
        public bool? IsCashDrawer { get; set; }
        public bool? IsInternet { get; set; }
        public bool? IsInventoryManageByPos { get; set; }
        public bool? IsInventoryPublished { get; set; }
        public bool? IsPhysicalInventoryList { get; set; }
        public bool? IsSplitPayment { get; set; }
        public bool? IsPaperReciepts { get; set; }
        public bool? IsPrintKitchenBar { get; set; }
        public bool? IsTableMapPos { get; set; }
        public bool? IsTrackCostOfGoodsFromInventory { get; set; }
        public bool? IsAddModifiersToYourOrders { get; set; }
        public bool? IsWifi { get; set; }
        public string Product_Service { get; set; }
        public bool? IsAcceptCard { get; set; }
        public bool? IsCustomerPayFaceToFace { get; set; }
        public bool? IsAcceptPrireVia { get; set; }
        public bool? IsRequireDeposite { get; set; }
        public string AverageTransactionSize { get; set; }
        public string Last1MonthProcessingStatement { get; set; }
        public string ServiceCompletedTakenTime { get; set; }
        public decimal? DepositePercent { get; set; }
        public string ExpectedMonthlyCardSale { get; set; }
        public string AnnualVolume { get; set; }
        /// <summary>
        /// AverageTicket and HighestTicket are whole-number int? values, while
        /// FixedAverageTransaction and FixedAnnualTransaction are decimal?, so only the latter can
        /// hold cents.
        /// </summary>
        public int? AverageTicket { get; set; }
        public int? HighestTicket { get; set; }
        public string SENumber { get; set; }
        public string OrganizationType { get; set; }
        public decimal? FixedAverageTransaction { get; set; }
        public decimal? FixedAnnualTransaction { get; set; }
        public string MonthlyCCVolume { get; set; }
        public bool IsAnalyzerRun { get; set; }
        public bool? IsSundayTransaction { get; set; }
        /// <summary>
        /// TimeZoneId and TimeZoneName are set independently; this class does not keep them
        /// consistent with each other.
        /// </summary>
        public int? TimeZoneId { get; set; }
        public string TimeZoneName { get; set; }
        public string DBAName { get; set; }
        public string SuriLegalName { get; set; }
    }
}
