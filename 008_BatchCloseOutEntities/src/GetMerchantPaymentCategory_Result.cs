/*
 * Links a named category to an optional payment category id and its keyed and swiped percentages,
 * kept as text.
 */
using System;


namespace BatchCloseOut.Entities
{
    public class GetMerchantPaymentCategory_Result
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public Nullable<int> PaymentCategoryId { get; set; }
        public string MerchantKeyedPercent { get; set; }
        public string MerchantSwippedPercent { get; set; }
    }
}
