/*
 * Records one evaluation of a parameter for a merchant, terminal and batch. Values, results and
 * score are held as strings, so callers must parse them before comparing numerically.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class Risk_ParameterHistory
    {
        public int ID { get; set; }
        public int Userid { get; set; }
        public string MerchantID { get; set; }
        public string TerminalID { get; set; }
        public long BatchID { get; set; }
        public int ParameterID { get; set; }
        public string ParameterValue { get; set; }
        public string ThresholdValue { get; set; }
        public string ParameterResult { get; set; }
        public string ThresholdResult { get; set; }
        public string Parameter_RiskScore { get; set; }
        public DateTime CreatedOn { get; set; }
    }
}
