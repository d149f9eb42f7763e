/*
 * Holds one configuration row that pairs a nullable MCC type ID and parameter ID with a nullable
 * flag and two calculation strings.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class Risk_EnableAutoPayoutForMCC_Master
    {
        public int ID { get; set; }
        public int? MCCTypeID { get; set; }
        public int? ParameterID { get; set; }
        public bool? AutoEnablepayoutFlag { get; set; }
        public string Parameter_Calculation { get; set; }
        public string THRESHHOLD_Calculation { get; set; }
        public DateTime? Created_Date { get; set; }
    }
}
