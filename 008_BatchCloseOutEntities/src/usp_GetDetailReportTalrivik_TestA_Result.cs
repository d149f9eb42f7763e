/*
 * Declares the same six members with the same types as usp_GetDetailReportTalrivik_Result, but as
 * an unrelated type, so values move between them only by copying each member.
 */
using System;
using BatchCloseOut.Entities;

namespace BatchCloseOut.Entities
{
    public class usp_GetDetailReportTalrivik_TestA_Result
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

        public double Amount
        {
            get;
            set;
        }
    }
}
