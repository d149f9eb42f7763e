/*
 * Carries the same transaction members as USP_GetDFMTransactionByMerchantId_Result plus
 * TotalRecord, with no logic. The compiler treats the two types as unrelated, so moving data
 * between them means copying each member.
 */
using System;
using BatchCloseOut.Entities;

namespace BatchCloseOut.Entities
{
    public class USP_GetDFMTransactionPagingByMerchantId_Result
    {
        /// <summary>
        /// TotalRecord is nullable, so read it through HasValue or GetValueOrDefault(); .Value
        /// throws InvalidOperationException when it holds no number.
        /// </summary>
        public Nullable<int> TotalRecord
        {
            get;
            set;
        }

        public int ID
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

        public string TransactionID
        {
            get;
            set;
        }

        public Nullable<System.DateTime> TransactionDate
        {
            get;
            set;
        }

        public Nullable<decimal> TransactionAmount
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
