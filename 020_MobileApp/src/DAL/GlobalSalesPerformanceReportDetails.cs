/*
 * Holds one sales performance detail row: seller data fields, then a set of per-field error flag
 * strings, then a merchant identifier. All values are plain strings, so no format or length rule
 * is enforced here.
 */
namespace MobileApp.DAL
{
    public partial class GlobalSalesPerformanceReportDetails
    {
        public int Id { get; set; }
        public string DetailRecordType { get; set; }
        public string SellerID { get; set; }
        public string IndustrySENumber { get; set; }
        public string ClientDefined { get; set; }
        public string ElvibexSignDate { get; set; }
        public string SellerDBA { get; set; }
        public string Filler { get; set; }
        public string SellerRegionCode { get; set; }
        public string MerchantCategoryCode { get; set; }
        public string Disposition { get; set; }
        public string SalesChannelIndicator { get; set; }
        public string SalesChannelName { get; set; }
        public string SalesRepresentativeID { get; set; }
        public string ISORegistrationNumber { get; set; }
        public string JCBOfferIndicator { get; set; }
        public string SellersCountryCode { get; set; }
        /// <summary>
        /// The error flags pair with the data fields above by name, but not in the same order, so
        /// match them by name rather than by position.
        /// </summary>
        public string SellerIDErrorFlag { get; set; }
        public string ElvibexSignDateErrorFlag { get; set; }
        public string SellerDBAErrorFlag { get; set; }
        public string SellerRegionCodeErrorFlag { get; set; }
        public string SellerCountryCodeErrorFlag { get; set; }
        public string SellerMerchantCategoryCodeErrorFlag { get; set; }
        public string DispositionCodeErrorFlag { get; set; }
        public string SalesChannelIndicatorErrorFlag { get; set; }
        public string SalesChannelNameErrorFlag { get; set; }
        public string SalesRepresentativeIDErrorFlag { get; set; }
        public string ISORegistrationNumberErrorFlag { get; set; }
        public string JCBOfferIndicatorErrorFlag { get; set; }
        public string IndustrySENumberErrorFlag { get; set; }
        /// <summary>
        /// MerchantID comes after the flags and has no matching error flag; ClientDefined and
        /// Filler have none either.
        /// </summary>
        public string MerchantID { get; set; }
    }
}
