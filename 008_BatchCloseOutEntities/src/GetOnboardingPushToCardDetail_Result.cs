/*
 * Gathers a merchant's payout card, bank, owner and business contact details into plain text
 * fields, with a currency code and a push-to-card flag.
 */
namespace BatchCloseOut.Entities
{
    public class GetOnboardingPushToCardDetail_Result
    {
        public string CardName { get; set; }
        /// <summary>
        /// Card, routing and account numbers are plain strings, and nothing here checks their
        /// format.
        /// </summary>
        public string CardNumber { get; set; }
        public string ExpiryDate { get; set; }
        public string BankName { get; set; }
        public string DocumentType { get; set; }
        public string OwnerFirstName { get; set; }
        public string OwnerLastName { get; set; }
        public string EmailId { get; set; }
        public string Address { get; set; }
        public string MerchantZipCode { get; set; }
        public string CountryCode { get; set; }
        public string PhoneNumber { get; set; }
        public string City { get; set; }
        public string RegionCode { get; set; }
        /// <summary>
        /// USCurrencyCode is an int, so an unset value reads 0, while the unset string fields read
        /// null.
        /// </summary>
        public int USCurrencyCode { get; set; }
        public bool IsPushToCard { get; set; }
        public string RoutingNumber { get; set; }
        public string AccountNumber { get; set; }
        public string MerchantRegionCode { get; set; }
        public string OwnerTitle { get; set; }
        public string BusinessName { get; set; }
        public string OwnerDOB { get; set; }
        public string BusinessURL { get; set; }
    }
}
