/*
 * Holds one gift card's merchant, number, track data, QR code, PIN, type, active flag, balance and
 * creation date.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public class usp_GetAllGiftCard_Result
    {
        public string MerchantName { get; set; }
        public string GiftcardNumber { get; set; }
        public string Track1Data { get; set; }
        public string Track2Data { get; set; }
        public string QRCode { get; set; }
        /// <summary>
        /// GiftCardPin is a nullable int, so a PIN with leading zeros such as 0123 is held as 123.
        /// </summary>
        public Nullable<int> GiftCardPin { get; set; }
        public string MerchantType { get; set; }
        public Nullable<bool> IsActive { get; set; }
        public Nullable<double> Balance { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
    }
}
