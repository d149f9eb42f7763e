/*
 * Holds one report row with no behavior; SystemTrace and Amount are non-nullable, so unset values
 * read as 0.
 */
using System;
using BatchCloseOut.Entities;

namespace BatchCloseOut.Entities
{
    public class usp_GetDetailReportTalrivik_Result
    {
        public int SystemTrace
        {
            get;
            set;
        }

        public Nullable<System.DateTime> TranDatetime
        {
            get;
            set;
        }

        public string TransactionType
        {
            get;
            set;
        }

        public string CardIssuerName
        {
            get;
            set;
        }

        public string CardNumberDigits
        {
            get;
            set;
        }

        /// <summary>
        /// Amount is a double, so cents are not exact and 0.1 + 0.2 yields 0.30000000000000004.
        /// </summary>
        public double Amount
        {
            get;
            set;
        }
    }
}
