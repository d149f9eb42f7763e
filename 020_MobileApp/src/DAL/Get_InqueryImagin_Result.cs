namespace MobileApp.DAL
{
    using System;
    /// <summary>
    /// The Get_InqueryImagin_Result is the db model for Get_InqueryImagin
    /// </summary>
    public class Get_InqueryImagin_Result
    {
        /// <summary>
        /// Every column here may be null, including TransactionAmount.
        /// </summary>
        public string CASE_TYPE { get; set; }
        public string REFERENCE_NUMBER { get; set; }
        public string DISPUTED_AMOUNT { get; set; }
        public string DATE_OF_CHARGE { get; set; }
        public Nullable<double> TransactionAmount { get; set; }
    }
}
