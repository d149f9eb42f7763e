/*
 * Holds one seller record for the USVI sales performance detail. It has the same string members in
 * the same order as USP_GetSalesPerformanceDetailForPR_Result, so rows can be copied member by
 * member between the two. Each data field except RecordType and ClientDefined has a matching
 * ErrorFlag member.
 */
namespace MobileApp.DAL
{
    public partial class USP_GetSalesPerformanceDetailForUSVI_Result
    {
        public string RecordType { get; set; }
        public string SellerID { get; set; }
        public string Industry_SE_Number { get; set; }
        public string ClientDefined { get; set; }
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
        /// The flags run in their own order: SellerCountryCodeErrorFlag precedes
        /// SellerMerchantCategoryCodeErrorFlag, which pairs with SellerMCC, while
        /// JCBOfferIndicatorErrorFlag pairs with JCBIndicator.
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
