/*
 * Holds daily and seven-day authorization and volume figures for a merchant, a long batch number
 * and a terminal; the decimals read 0 when unset.
 */
namespace BatchCloseOut.Entities
{
    public class Risk_Sp_Authorizations_OfSales_Result
    {
        public string MerchantID { get; set; } 
        public decimal DailyAuth { get; set; }
        public decimal DailyVolume { get; set; }
        public decimal SevenDayAuth { get; set; }
        public decimal SevenDayVolume { get; set; }
        public long BatchNumber { get; set; }
        public string TerminalID { get; set; } 
    }
}
