/*
 * Same six properties as Risk_SP_GetRiskScore_Result: an id, a parameter name, and nullable int
 * range bounds, threshold and score.
 */
using System;

namespace BatchCloseOut.Entities
{
    public partial class Risk_sp_GetRiskScoreById_Result
    {
        public int RiskId { get; set; }
        public string ParameterName { get; set; }
        public Nullable<int> FromRange { get; set; }
        public Nullable<int> ToRange { get; set; }
        public Nullable<int> ThresholdValue { get; set; }
        public Nullable<int> RiskScore { get; set; }
    }
}
