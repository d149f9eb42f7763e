/*
 * Carries one transaction record as auto-properties with no logic, so values set by a caller come
 * back unchanged.
 */
using System;
using BatchCloseOut.Entities;

namespace BatchCloseOut.Entities
{
    public class USP_GetDFMTransactionByMerchantId_Result
    {
        /// <summary>
        /// ID is a non-nullable int, so an unset ID reads as 0, which looks the same as a real 0.
        /// </summary>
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

        /// <summary>
        /// This is a nullable decimal with lifted arithmetic: null + 5m gives null, so totals
        /// should use GetValueOrDefault() or filter on HasValue.
        /// </summary>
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
