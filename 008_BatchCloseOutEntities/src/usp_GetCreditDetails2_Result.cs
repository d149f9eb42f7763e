/*
 * Holds four string properties with no logic; TransactionStatus is free text with no fixed set of
 * values enforced here.
 */
using BatchCloseOut.Entities;

namespace BatchCloseOut.Entities
{
    public class usp_GetCreditDetails2_Result
    {
        public string CardNumber
        {
            get;
            set;
        }

        public string TerminalID
        {
            get;
            set;
        }

        public string BatchNumber
        {
            get;
            set;
        }

        public string TransactionStatus
        {
            get;
            set;
        }
    }
}
