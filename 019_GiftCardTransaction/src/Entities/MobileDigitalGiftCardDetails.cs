/*
 * Holds one digital gift card issued from a mobile request: card number, QR code and PIN, the
 * requester's location and contact data, the merchant and terminal, and display texts and images.
 */
namespace GiftCardTransaction.Entities
{
    using System;
    
    public partial class MobileDigitalGiftCardDetails
    {
        public int ID { get; set; }
        public string GiftCardNumber { get; set; }
        public string QRCode { get; set; }
        /// <summary>
        /// PinNumber is a nullable int, so a PIN with leading zeros cannot keep them: 0123 is
        /// stored as 123.
        /// </summary>
        public Nullable<int> PinNumber { get; set; }
        public string RequestId { get; set; }
        public string Latitude { get; set; }
        public string Longitude { get; set; }
        public string PhoneNumber { get; set; }
        public string EmailId { get; set; }
        public string MerchantId { get; set; }
        public string CreatedBy { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public Nullable<int> UserId { get; set; }
        public string IndustryTypes { get; set; }
        public string GiftCardObjectId { get; set; }
        public string AppleNotificationMsg { get; set; }
        public string WOMHeader { get; set; }
        public string WOMMessage { get; set; }
        public string GiftCardBackgroundImage { get; set; }
        public string TerminalId { get; set; }
    }
}
