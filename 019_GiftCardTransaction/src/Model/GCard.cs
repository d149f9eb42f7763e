namespace GiftCardTransaction.Model
{
    /// <summary>
    /// A printed gift card: the card, its PIN and track 2 data, the merchant and account it
    /// belongs to, and the text encoded in its QR code.
    /// </summary>
    public class GCard
    {
        public int AccountId { get; set; }
        public string BusinessName { get; set; }
        public string MerchantName { get; set; }
        public string GiftCardNumber { get; set; }
        public int? GiftCardPin { get; set; }
        public string GiftCardTrack2 { get; set; }
        public string MerchantId { get; set; }
        public string TerminalID { get; set; }
        public string GiftCardMerchantAccount { get; set; }
        public string QRCode { get; set; }
    }
}
