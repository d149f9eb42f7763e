/*
 * Carries one row of BIN range results: card product and indicator, the pinless debit indicator,
 * country code and issuer bank name, all as strings.
 */
namespace MobileApp.DAL
{
    using System.Data.Entity.Core.Objects;
    
    public partial class usp_CheckGlobalBinRange_Result
    {
        public string detailCardproduct { get; set; }
        public string detailCardIndicator { get; set; }
        public string debitNetworkPinlessIndicator { get; set; }
        public string countrycode { get; set; }
        public string issuerBankName { get; set; }
    }
}
