/*
 * Holds merchant name, location, contact and seller values as strings, plus Is_ELVIBEX_OptBlue, a
 * non-nullable bool that reads false unless set.
 */
namespace ECommerce.Entities
{
    public partial class USP_GetElviBexMerchantDetails_Result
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
