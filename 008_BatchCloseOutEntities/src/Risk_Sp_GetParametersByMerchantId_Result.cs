/*
 * Holds one merchant's parameter setting: id, name, status text, value and threshold with their
 * signs, a payout flag and two calculation strings.
 */
using System;

namespace BatchCloseOut.Entities
{
    public partial class Risk_Sp_GetParametersByMerchantId_Result
    {
        public int ParameterID { get; set; }
        public string ParameterName { get; set; }
        public string GiactStatus { get; set; }
        /// <summary>
        /// Values, thresholds and signs are all strings, so any numeric comparison needs them
        /// parsed first.
        /// </summary>
        public string ParameterValue { get; set; }
        public string ParameterValueSign { get; set; }
        public string ThresholdValue { get; set; }
        public string ThresholdValueSign { get; set; }
        public Nullable<bool> PayoutFlag { get; set; }
        public string Paramter_Calculation { get; set; }
        public string Threshhold_Calculation { get; set; }
    }
}
