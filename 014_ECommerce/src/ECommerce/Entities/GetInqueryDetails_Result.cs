/*
 * Pairs a transaction with its inquiry case in one flat row.
 */
namespace ECommerce.Entities
{
    using System;

    public class GetInqueryDetails_Result
    {
        public int TransactionID { get; set; }
        public string CASE_TYPE { get; set; }
        public string REFERENCE_NUMBER { get; set; }
        /// <summary>
        /// DISPUTED_AMOUNT is text while TransactionAmount is a nullable double. Comparing them
        /// means parsing the string first and handling a null amount.
        /// </summary>
        public string DISPUTED_AMOUNT { get; set; }
        public string DATE_OF_CHARGE { get; set; }
        public Nullable<double> TransactionAmount { get; set; }
    }
}
