/*
 * Holds one seller record for the general sales performance detail. All members are text except
 * one flag. Each data field except RecordType, ClientDefined and Is_ELVIBEX_OptBlue has a matching
 * ErrorFlag member.
 */
namespace MobileApp.DAL
{
    public partial class USP_GetSalesPerformanceDetail_Result
    {
        /// <summary>
        /// Row shape for the general sales performance detail; it matches the PR and USVI variants
        /// plus Is_ELVIBEX_OptBlue.
        /// </summary>
        public string RecordType { get; set; }
        public string SellerID { get; set; }
        public string Industry_SE_Number { get; set; }
        public string ClientDefined { get; set; }
        /// <summary>
        /// Is_ELVIBEX_OptBlue is a non-nullable bool and is false whenever it is not set. The PR
        /// and USVI row types have no member for it, so copying a row into them drops this value.
        /// </summary>
        public bool Is_ELVIBEX_OptBlue { get; set; }
        public string ElvibexSignDate { get; set; }
        public string SellerDBAName { get; set; }
        public string SellerRegionCode { get; set; }
        public string SellerMCC { get; set; }
        public string Disposition { get; set; }
        public string SalesChannelIndicator { get; set; }
        public string SalesChannelName { get; set; }
        public string SalesRepresentativeID { get; set; }
        public string ISORegistrationNumber { get; set; }
        public string JCBIndicator { get; set; }
        public string SellerCountryCode { get; set; }
        /// <summary>
        /// The ErrorFlag names do not always match their fields: SellerMCC pairs with
        /// SellerMerchantCategoryCodeErrorFlag and JCBIndicator with JCBOfferIndicatorErrorFlag,
        /// and SellerCountryCodeErrorFlag sits before the category code flag.
        /// </summary>
        public string SellerIDErrorFlag { get; set; }
        public string IndustrySENumberErrorFlag { get; set; }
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
    }
}
