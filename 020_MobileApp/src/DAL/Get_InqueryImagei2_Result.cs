using System;

namespace MobileApp.DAL
{
    /// <summary>
    /// The Get_InqueryImagei2_Result is the db model for Get_InqueryImagei2
    /// </summary>
    public class Get_InqueryImagei2_Result
    {
        /// <summary>
        /// Same five columns as the other inquiry image results; keep them in step if the
        /// procedures change.
        /// </summary>
        public string CASE_TYPE { get; set; }
        public string REFERENCE_NUMBER { get; set; }
        public string DISPUTED_AMOUNT { get; set; }
        public string DATE_OF_CHARGE { get; set; }
        public Nullable<double> TransactionAmount { get; set; }
    }
}
