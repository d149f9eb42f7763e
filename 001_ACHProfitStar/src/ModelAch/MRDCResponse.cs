/*
 * Reports the result of an item submission: the amount, batch and item references, status and
 * processing status with their descriptions, a transaction reference, and error status and message
 * text.
 */
using System;

namespace ACHProfitStar.ModelAch
{
    public class MRDCResponse
    {
        public string PhoneKey { get; set; }
        public string SecurityToken { get; set; }
        /// <summary>
        /// Date and Description are public fields, not properties, so tools that read only
        /// properties pass over them.
        /// </summary>
        public DateTime Date;
        public string Description;
        public decimal Amount { get; set; }
        public string BatchReference { get; set; }
        public string IQAStatus { get; set; }
        public string ItemReference { get; set; }
        public string ProcessingStatus { get; set; }
        public string ProcessingStatusDescription { get; set; }
        public string Status { get; set; }
        public string StatusDescription { get; set; }
        public string TransactionReferenceNumber { get; set; }

        public string ErrorStatus { get; set; }
        public string ErrorMessage { get; set; }
    }
}
