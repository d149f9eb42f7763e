/*
 * Holds a merchant parameter value row: an int PV_Id, plus the merchant id, name, value and
 * threshold as strings.
 */
namespace BatchCloseOut.Entities
{
    public partial class Risk_Sp_ViewSetMerchantParameterValueList_Result
    {
        public int PV_Id { get; set; }
        public string Merchantid { get; set; }
        public string ParameterName { get; set; }
        public string ParameterValue { get; set; }
        public string ThresholdValue { get; set; }
    }
}
