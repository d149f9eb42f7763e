/*
 * Holds one gift card row with merchant, card number, track and QR data, PIN, status, balance and
 * creation date.
 */
namespace ECommerce.Entities
{
    using System;
    
    public partial class usp_GetAllGiftCard_Result
    {
        public string MerchantName { get; set; }
        public string GiftcardNumber { get; set; }
        public string Track1Data { get; set; }
        public string Track2Data { get; set; }
        public string QRCode { get; set; }
        /// <summary>
        /// An int PIN loses leading zeros, so a PIN stored as 0123 reads back as 123.
        /// </summary>
        public Nullable<int> GiftCardPin { get; set; }
        public string MerchantType { get; set; }
        public Nullable<bool> IsActive { get; set; }
        public Nullable<double> Balance { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
    }
}
