/*
 * Holds one row linking an actual merchant ID, terminal ID and user-generated MID to a US issuer
 * merchant ID and terminal ID.
 */
namespace EMVRetail.Entities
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
