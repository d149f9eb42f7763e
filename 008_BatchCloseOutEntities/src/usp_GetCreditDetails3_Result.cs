/*
 * Holds five string properties and contains no logic.
 */
using BatchCloseOut.Entities;

namespace BatchCloseOut.Entities
{
    public class usp_GetCreditDetails3_Result
    {
        public string BatchNumber
        {
            get;
            set;
        }

        public string BatchDate
        {
            get;
            set;
        }

        public string AuthorizationCode
        {
            get;
            set;
        }

        public string InvoiceTraceID
        {
            get;
            set;
        }

        /// <summary>
        /// TransactionDate, like BatchDate, is text with no fixed format, so parsing is left to the
        /// caller.
        /// </summary>
        public string TransactionDate
        {
            get;
            set;
        }
    }
}
