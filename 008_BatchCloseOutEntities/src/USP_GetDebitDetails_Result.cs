/*
 * Declares the same eleven string members as USP_GetCreditDetails_Result in a separate type with
 * no shared base, so code written for one will not accept the other without copying fields;
 * nothing here validates or converts a value.
 */
using BatchCloseOut.Entities;

namespace BatchCloseOut.Entities
{
    public class USP_GetDebitDetails_Result
    {
        public string HierarchyID
        {
            get;
            set;
        }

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

        /// <summary>
        /// CardNumber is free text; this type applies no length, digit or format rule.
        /// </summary>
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

        public string BatchDate
        {
            get;
            set;
        }
    }
}
