/*
 * Plain data record linking an actual merchant and terminal ID with issuer merchant and terminal
 * IDs and a user-generated MID.
 */
namespace EMVTalrivik.Entities
{
    public class ActualIssuerMerchantMapping
    {
        public int id { get; set; }
        public string ActualMerchantID { get; set; }
        public string UserGeneratedMID { get; set; }
        public string ActualMerchantTerminalID { get; set; }
        public string USIssuerMerchantID {get;set;}
        public string USIssuerTerminalID {get;set;}
    }
}
