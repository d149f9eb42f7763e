using System;

namespace MobileApp.DAL
{
    /// <summary>
    /// The Get_SpecificMerchent_Result is the db model for Get_SpecificMerchent
    /// </summary>
    public class Get_SpecificMerchent_Result
    {
        /// <summary>
        /// Adds TransactionID to the common inquiry image columns; it is non-nullable, so a NULL
        /// row fails materialization.
        /// </summary>
        public int TransactionID { get; set; }
        public string CASE_TYPE { get; set; }
        public string REFERENCE_NUMBER { get; set; }
        public string DISPUTED_AMOUNT { get; set; }
        public string DATE_OF_CHARGE { get; set; }
        public Nullable<double> TransactionAmount { get; set; }
    }
}
