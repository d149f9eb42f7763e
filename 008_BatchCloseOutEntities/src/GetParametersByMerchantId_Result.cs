/*
 * Pairs a parameter's default threshold and default value with the merchant's own value and
 * threshold, all kept as text.
 */
namespace BatchCloseOut.Entities
{
    public class GetParametersByMerchantId_Result
    {
        public int ParameterId { get; set; }
        public string ParameterName { get; set; }
        public string DefaultParameterThreshold { get; set; }
        public string DefaultParameterValue { get; set; }
        public string ParameterValue { get; set; }
        public string ThreseholdValue { get; set; }
    }
}
