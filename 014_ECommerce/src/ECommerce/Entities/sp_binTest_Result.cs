/*
 * Result row of card details: product, indicator, pinless debit network flag, country code and
 * issuing bank name, all held as strings.
 */
using System.ComponentModel.DataAnnotations;

namespace ECommerce.Entities
{
    public partial class sp_binTest_Result
    {
        public string detailCardproduct { get; set; }
        public string detailCardIndicator { get; set; }
        public string debitNetworkPinlessIndicator { get; set; }
        public string countrycode { get; set; }
        public string issuerBankName { get; set; }
    }
}
