/*
 * Holds one row as eleven auto-implemented string properties, with no constructor, validation or
 * behavior, so callers set and read each value directly and any member left unset reads as null.
 */
using BatchCloseOut.Entities;

namespace BatchCloseOut.Entities
{
    public class USP_GetCreditDetails_Result
    {
        public string HierarchyID
        {
            get;
            set;
        }

        /// <summary>
        /// This is held as text, so comparing it numerically needs parsing first; as strings, "10"
        /// sorts before "9".
        /// </summary>
        public string HierarchyLevelNo
        {
            get;
            set;
        }

        public string MerchantID
        {
            get;
            set;
        }

        public string MerchantName
        {
            get;
            set;
        }

        public string StoreNumber
        {
            get;
            set;
        }

        public string ExternalID
        {
            get;
            set;
        }

        public string CardType
        {
            get;
            set;
        }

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

        /// <summary>
        /// BatchDate is a string with no format enforced here, so turning it into a DateTime is
        /// left to whoever reads it.
        /// </summary>
        public string BatchDate
        {
            get;
            set;
        }
    }
}
