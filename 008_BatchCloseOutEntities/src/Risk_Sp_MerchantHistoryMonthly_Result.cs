/*
 * Holds a monthly merchant history row in which every value, including percentages, averages,
 * counts and amounts, is a string. No property is derived from another, so each must be set on its
 * own.
 */
namespace BatchCloseOut.Entities
{
    public partial class Risk_Sp_MerchantHistoryMonthly_Result
    {
        public string MerchantID { get; set; }
        public string MerchantName { get; set; }
        public string PrepaidDiscount { get; set; }
        public string PercentKeyed { get; set; }
        public string AvgTran { get; set; }
        public string NoOfTrans { get; set; }
        public string Sales { get; set; }
        public string Returns { get; set; }
        public string Net { get; set; }
        public string IndustryType { get; set; }
    }
}
