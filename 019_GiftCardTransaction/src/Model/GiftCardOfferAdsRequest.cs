namespace GiftCardTransaction.Model
{
    /// <summary>
    /// Request to redeem an offer card against an item amount at a merchant terminal.
    /// </summary>
    public class GiftCardOfferAdsRequest
    {
        public int UserID { get; set; }
        public string MerchantID { get; set; }
        public string TerminalID { get; set; }
        public string MerchantType { get; set; }
        public string CardNumber { get; set; }
        public decimal ItemAmount { get; set; }
        public string DeviceType { get; set; }
        public int? EmployeeId { get; set; }
    }
}
