/*
 * Result shape for an analysis: three nullable decimals, plus MaxAuth and MaxSale as plain
 * decimals that default to 0.
 */
namespace BatchCloseOut.Entities
{
    public class Risk_ContractualAnalysis_Result
    {
        public decimal? AnnualVolume { get; set; }
        public decimal? AverageTicket { get; set; }
        public decimal? KeyedPercent { get; set; }
        public decimal MaxAuth { get; set; }
        public decimal MaxSale { get; set; }
    }
}
