/*
 * Holds one digital gift card's details as plain properties: card number, phone, email, QR code,
 * location, merchant and business names, messages and background image. Latitude and Longitude are
 * strings, so numeric use needs parsing, and a card with no user has a null UserId rather than 0.
 */
namespace GiftCardTransaction.Entities
{
    using System;
    
    public partial class VGetDigitalGiftCardDetail
    {
        public int ID { get; set; }
        public string GiftCardNumber { get; set; }
        public string PhoneNumber { get; set; }
        public string EmailId { get; set; }
        public string QRCode { get; set; }
        public string Latitude { get; set; }
        public string Longitude { get; set; }
        public string RequestId { get; set; }
        public string MerchantId { get; set; }
        public Nullable<int> UserId { get; set; }
        public string IndustryTypes { get; set; }
        public string GiftCardObjectId { get; set; }
        public string MerchantName { get; set; }
        public string AppleNotificationMsg { get; set; }
        public string WOMHeader { get; set; }
        public string WOMMessage { get; set; }
        public string BusinessName { get; set; }
        public string GiftCardBackgroundImage { get; set; }
    }
}
