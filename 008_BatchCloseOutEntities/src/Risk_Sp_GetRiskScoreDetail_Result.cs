/*
 * Holds one merchant's score for a parameter; Risk_Score is a nullable decimal, unlike the int
 * RiskScore in Risk_SP_GetRiskScore_Result.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class Risk_Sp_GetRiskScoreDetail_Result
    {
        public string ParameterName { get; set; }
        public string MerchantID { get; set; }
        public string MerchantType { get; set; }
        public Nullable<decimal> Risk_Score { get; set; }
        public Nullable<long> MerchantUniqueID { get; set; }
    }
}
