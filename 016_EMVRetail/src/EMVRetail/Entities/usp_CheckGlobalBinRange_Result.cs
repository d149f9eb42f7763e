/*
 * Row type filled by usp_CheckGlobalBinRange for a card number; every column is a string, so a
 * NULL column arrives as a null property and does not fail.
 */
namespace EMVRetail.Entities
{
    using System;
    
    public partial class usp_CheckGlobalBinRange_Result
    {
        public string detailCardproduct { get; set; }
        public string detailCardIndicator { get; set; }
        public string debitNetworkPinlessIndicator { get; set; }
        public string issuerBankName { get; set; }
        public string countrycode { get; set; }
    }
}
