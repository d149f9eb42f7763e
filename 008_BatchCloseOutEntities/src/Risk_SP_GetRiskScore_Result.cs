/*
 * Holds one risk-score row: an int RiskId, a parameter name, and nullable int range bounds,
 * threshold and score, where null means no value.
 */
using System;

namespace BatchCloseOut.Entities
{
    public partial class Risk_SP_GetRiskScore_Result
    {
        public int RiskId { get; set; }
        public string ParameterName { get; set; }
        /// <summary>
        /// FromRange and ToRange are set independently, so nothing here stops FromRange from
        /// exceeding ToRange.
        /// </summary>
        public Nullable<int> FromRange { get; set; }
        public Nullable<int> ToRange { get; set; }
        public Nullable<int> ThresholdValue { get; set; }
        public Nullable<int> RiskScore { get; set; }
    }
}
