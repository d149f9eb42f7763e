/*
 * Holds one transaction's inquiry case, where the disputed amount and charge date are strings and
 * TransactionAmount is a nullable double.
 */
using System;

namespace BatchCloseOut.Entities
{
    public partial class GetInqueryDetails_Result
    {
        public int TransactionID { get; set; }
        public string CASE_TYPE { get; set; }
        public string REFERENCE_NUMBER { get; set; }
        public string DISPUTED_AMOUNT { get; set; }
        public string DATE_OF_CHARGE { get; set; }
        public Nullable<double> TransactionAmount { get; set; }
    }
}
