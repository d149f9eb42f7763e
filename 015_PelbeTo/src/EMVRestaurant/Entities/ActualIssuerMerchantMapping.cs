/*
 * Holds one row that pairs an actual merchant and terminal ID with a user-generated MID and with
 * USIssuer merchant and terminal IDs.
 */
namespace EMVRestaurant.Entities
{
    public partial class ActualIssuerMerchantMapping
    {
        public int id { get; set; }
        public string ActualMerchantID { get; set; }
        public string UserGeneratedMID { get; set; }
        public string ActualMerchantTerminalID { get; set; }
        public string USIssuerMerchantID { get; set; }
        public string USIssuerTerminalID { get; set; }
    }
}
