/*
 * Holds five string columns: card product, card indicator, pinless debit indicator, country code
 * and issuer bank name, each null when not set.
 */
namespace ECommerce.Entities
{
    public partial class usp_CheckGlobalBinRange_Result
    {
        public string detailCardproduct { get; set; }
        public string detailCardIndicator { get; set; }
        public string debitNetworkPinlessIndicator { get; set; }
        public string countrycode { get; set; }
        public string issuerBankName { get; set; }
    }
}
