/*
 * Row shape of USP_GetElviBexMerchantDetails results. Property names such as the lowercase
 * merchantcity must match the returned columns for values to be filled.
 */
namespace ElvibexCertification.DAL
{
    using System;

    public partial class USP_GetElviBexMerchantDetails_Result
    {
        public string UserName { get; set; }

        public string Address { get; set; }

        public string merchantcity { get; set; }

        public string MerchantZip { get; set; }

        public string SellerID { get; set; }

        public string EmailId { get; set; }

        public string PhoneNumber { get; set; }
    }
}
