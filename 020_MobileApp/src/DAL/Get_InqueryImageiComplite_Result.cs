using System;

namespace MobileApp.DAL
{
    /// <summary>
    /// The Get_InqueryImageiComplite_Result is the db model for Get_InqueryImageiComplite
    /// </summary>
    public class Get_InqueryImageiComplite_Result
    {
        /// <summary>
        /// Column set matches the other inquiry image results; only TransactionAmount is typed
        /// numeric.
        /// </summary>
        public string CASE_TYPE { get; set; }
        public string REFERENCE_NUMBER { get; set; }
        public string DISPUTED_AMOUNT { get; set; }
        public string DATE_OF_CHARGE { get; set; }
        public Nullable<double> TransactionAmount { get; set; }
    }
    
}
