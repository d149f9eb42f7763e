/*
 * Holds one adjustment or chargeback line as a date, a description and an amount, all three stored
 * as text.
 */
namespace BatchCloseOut.Entities
{
    public class Payout_AdjustmentChargeback_Result
    {
        public string Date { get; set; }
        public string Description { get; set; }
        public string Amount { get; set; }
    }
}
