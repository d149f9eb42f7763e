using System;

namespace MobileApp.DAL
{
    /// <summary>
    /// The Get_InqueryImagei3_Result is the db model for Get_InqueryImagei3
    /// </summary>
    public class Get_InqueryImagei3_Result
    {
        /// <summary>
        /// DISPUTED_AMOUNT and DATE_OF_CHARGE are text and must be parsed before arithmetic or date
        /// comparison.
        /// </summary>
        public string CASE_TYPE { get; set; }
        public string REFERENCE_NUMBER { get; set; }
        public string DISPUTED_AMOUNT { get; set; }
        public string DATE_OF_CHARGE { get; set; }
        public Nullable<double> TransactionAmount { get; set; }
    }
}
