/*
 * Result row of four text values: card indicator, card product, debit network pinless indicator
 * and issuer bank name. The first two match TransactionInfo's DetailCardIndicator and
 * DetailCardProduct.
 */
namespace EMVTalrivik.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class usp_CheckGlobalBinRange_Result
    {
        public string detailCardIndicator { get; set; }
        public string detailCardproduct { get; set; }
        public string debitNetworkPinlessIndicator { get; set; }
        public string issuerBankName { get; set; }
    }
}
