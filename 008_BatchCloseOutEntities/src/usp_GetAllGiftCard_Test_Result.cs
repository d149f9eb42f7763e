/*
 * Holds the same gift-card fields as usp_GetAllGiftCard_Result except CreatedDate. Balance here is
 * a nullable decimal rather than a nullable double, so copying between the two needs an explicit
 * cast.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public class usp_GetAllGiftCard_Test_Result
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
