/*
 * Holds the same gift card columns as usp_GetAllGiftCard_Result except CreatedDate. Balance is
 * Nullable<decimal> here rather than Nullable<double>, so balance code cannot serve both rows
 * without a conversion.
 */
namespace ECommerce.Entities
{
    using System;
    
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
