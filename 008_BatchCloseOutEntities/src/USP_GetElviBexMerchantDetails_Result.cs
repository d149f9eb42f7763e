/*
 * Carries one merchant's Elvibex contact and location strings plus Is_ELVIBEX_OptBlue, the only
 * non-string member, which is false unless set.
 */
namespace BatchCloseOut.Entities
{
    /// <summary>
    /// Result row of USP_GetElviBexMerchantDetails for one merchant's Elvibex details.
    /// </summary>
    public class USP_GetElviBexMerchantDetails_Result
    {
        public string UserName { get; set; }
        public string merchantcity { get; set; }
        public string MerchantZip { get; set; }
        public string CountryCode { get; set; }
        public string SellerID { get; set; }
        public string Address { get; set; }
        public string EmailId { get; set; }
        public string PhoneNumber { get; set; }
        public bool Is_ELVIBEX_OptBlue { get; set; }
    }
}
