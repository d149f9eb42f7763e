/*
 * One adjustment or chargeback row, with date, description and amount kept as strings.
 */
namespace MobileApp.DAL
{
    public class Payout_AdjustmentChargebackELVIBEX_Result
    {
        public string Date { get; set; }
        public string Description { get; set; }
        public string Amount { get; set; }
    }
}
