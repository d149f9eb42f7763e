/*
 * Holds a five-member subset of bin data. detailCardproduct and countrycode are cased differently
 * from the matching members of usp_CheckGlobalBinDetail_Result.
 */
namespace BatchCloseOut.Entities
{
    public class usp_CheckGlobalBinRange_Result
    {
        public string detailCardproduct { get; set; }
        public string detailCardIndicator { get; set; }
        public string debitNetworkPinlessIndicator { get; set; }
        public string countrycode { get; set; }
        public string issuerBankName { get; set; }
    }
}
