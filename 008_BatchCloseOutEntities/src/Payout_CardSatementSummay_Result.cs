/*
 * Holds four statement summary totals, all as strings, with no merchant or period field of its
 * own.
 */
namespace BatchCloseOut.Entities
{
    public class Payout_CardSatementSummay_Result
    {
        public string AmountSubmitted { get; set; }
        public string ThirdPartyTransaction { get; set; }
        public string AdjustmentsChargeback { get; set; }
        public string FeeCharge { get; set; }
    }
}
