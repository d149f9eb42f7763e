namespace GiftCardTransaction.Model
{
    /// <summary>
    /// Reply to a digital gift card or offer card request: the status triple, the card and its QR
    /// code, and the offer details shown on the card.
    /// </summary>
    public class DigitalGIftCardResponse
    {
        public string Status { get; set; }
        public string StatusCode { get; set; }
        public string Message { get; set; }
        public string GiftCardNumber { get; set; }
        public string GiftCardQRCode { get; set; }
        public string GiftCardRequestId { get; set; }
        public string BusinessName { get; set; }
        public string Language { get; set; }
        public decimal AssignedAmount { get; set; }
        public decimal OrderAmount { get; set; }
        public bool IsPercentage { get; set; }
        public string StartDate { get; set; }
        public string EndDate { get; set; }
        public string LogoImagePath { get; set; }
        public string BackgroundImagePath { get; set; }
        public bool IsCouponCard { get; set; }
        public bool IsSocialOffer { get; set; }
        public bool IsYextOffer { get; set; }
        public bool IsSmsOffer { get; set; }
        public int ToBeGenerateSocialCards { get; set; }
        public int GeneratedSocialCards { get; set; }
    }
}
