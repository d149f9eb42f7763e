/*
 * Holds three members with no logic; TotalAmount is a nullable double, while SystemTrace is a
 * non-nullable int that reads 0 when unset.
 */
using System;
using BatchCloseOut.Entities;

namespace BatchCloseOut.Entities
{
    public class usp_GetDetailReport_Result
    {
        public Nullable<double> TotalAmount
        {
            get;
            set;
        }

        public int SystemTrace
        {
            get;
            set;
        }

        public string TransactionType
        {
            get;
            set;
        }
    }
}
