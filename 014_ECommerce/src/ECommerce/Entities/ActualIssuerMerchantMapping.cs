/*
 * Holds one mapping row that pairs a merchant ID and terminal ID with a second, issuer-side
 * merchant ID and terminal ID, all as strings.
 */
namespace ECommerce.Entities
{
    public class ActualIssuerMerchantMapping
    {
        public int id { get; set; }
        public string ActualMerchantID { get; set; }
        public string UserGeneratedMID { get; set; }
        public string ActualMerchantTerminalID { get; set; }
        public string USIssuerMerchantID { get; set; }
        public string USIssuerTerminalID { get; set; }
    }
}
