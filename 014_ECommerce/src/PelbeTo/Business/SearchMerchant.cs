/*
 * Holds plain, serializable auto-properties with no validation or logic, so each value is whatever
 * the caller assigns.
 */
using System;

namespace PelbeTo.Business
{
    /// <summary>
    /// Lets runtime serialization formatters persist instances of this class.
    /// </summary>
    [Serializable]
    public class SearchMerchant
    {

        public int FunctionCode { get; set; }
        public string FirsName { get; set; }

        public string MerchantName { get; set; }
        public bool IsSearch { get; set; }

        public string UserName { get; set; }

        public int Action { get; set; }

        public int UserID { get; set; }
    }
}
