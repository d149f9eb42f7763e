/*
 * Holds ACH paid, miscellaneous charge and same-day return amounts for one merchant, reference and
 * batch, with a creation time; MerchantId is text here.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class CalculationDetail
    {
        public int ID { get; set; }
        public decimal? ACHPaidAmt { get; set; }
        public decimal? MiscellaneousChargeAmt { get; set; }
        public decimal? SameDayReturnItemAmt { get; set; }
        public string MerchantId { get; set; }
        public string ReferenceNo { get; set; }
        public string BatchNo { get; set; }
        public DateTime? CreatedDate { get; set; }
    }
}
