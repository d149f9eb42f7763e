/*
 * Row of Code, Description and Fee strings, where Fee is text rather than a number.
 */
namespace BatchCloseOut.Entities
{
    public class SubMerchant_MonthEndOnetimeFee_Result
    {
        public string Code { get; set; }
        public string Description { get; set; }
        public string Fee { get; set; }
    }
}
