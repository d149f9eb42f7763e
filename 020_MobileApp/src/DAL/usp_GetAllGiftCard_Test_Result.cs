/*
 * Carries one gift card row like usp_GetAllGiftCard_Result, but without CreatedDate and with
 * Balance as Nullable<decimal> rather than Nullable<double>, so copying a balance between the two
 * needs an explicit cast.
 */
namespace MobileApp.DAL
{
    using System;
    using System.Data.Entity.Core.Objects;

    public partial class usp_GetAllGiftCard_Test_Result
    {
        public string MerchantName { get; set; }
        public string GiftcardNumber { get; set; }
        public string Track1Data { get; set; }
        public string Track2Data { get; set; }
        public string QRCode { get; set; }
        public Nullable<int> GiftCardPin { get; set; }
        public string MerchantType { get; set; }
        public Nullable<bool> IsActive { get; set; }
        public Nullable<decimal> Balance { get; set; }
    }
}
