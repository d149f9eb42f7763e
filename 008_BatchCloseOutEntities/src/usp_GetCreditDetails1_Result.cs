/*
 * A minimal, logic-free holder of three string values; any member left unset reads as null.
 */
using BatchCloseOut.Entities;

namespace BatchCloseOut.Entities
{
    public class usp_GetCreditDetails1_Result
    {
        public string RecordType
        {
            get;
            set;
        }

        public string HierarchyID
        {
            get;
            set;
        }

        public string MerchantName
        {
            get;
            set;
        }
    }
}
