/*
 * Carries one gift card row: merchant, card number, track data, QR code, pin, type, active flag,
 * balance and creation time. Balance is Nullable<double> and GiftCardPin a nullable int, so both
 * may be null.
 */
namespace MobileApp.DAL
{
    using System;
    using System.Data.Entity.Core.Objects;
    
    public partial class usp_GetAllGiftCard_Result
    {
        public string MerchantName { get; set; }
        public string GiftcardNumber { get; set; }
        public string Track1Data { get; set; }
        public string Track2Data { get; set; }
        public string QRCode { get; set; }
        public Nullable<int> GiftCardPin { get; set; }
        public string MerchantType { get; set; }
        public Nullable<bool> IsActive { get; set; }
        public Nullable<double> Balance { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
    }
}
