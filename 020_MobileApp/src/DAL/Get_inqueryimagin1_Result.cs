using System;

namespace MobileApp.DAL
{
    /// <summary>
    /// The Get_inqueryimagin1_Result is the db model for Get_inqueryimagin1
    /// </summary>
    public class Get_inqueryimagin1_Result
    {
        /// <summary>
        /// DATE_OF_CHARGE is returned as text, not as a DateTime.
        /// </summary>
        public string CASE_TYPE { get; set; }
        public string REFERENCE_NUMBER { get; set; }
        public string DISPUTED_AMOUNT { get; set; }
        public string DATE_OF_CHARGE { get; set; }
        public Nullable<double> TransactionAmount { get; set; }
    }
}
