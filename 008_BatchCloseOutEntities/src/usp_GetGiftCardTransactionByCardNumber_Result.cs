/*
 * Holds one gift card transaction row with no logic; every member except GiftCardNumber,
 * TransactionType and RedeemFrom is nullable.
 */
using System;
using BatchCloseOut.Entities;

namespace BatchCloseOut.Entities
{
    public class usp_GetGiftCardTransactionByCardNumber_Result
    {
        public string GiftCardNumber
        {
            get;
            set;
        }

        public string TransactionType
        {
            get;
            set;
        }

        public Nullable<double> Amount
        {
            get;
            set;
        }

        public Nullable<System.DateTime> TransactionDateTime
        {
            get;
            set;
        }

        public Nullable<bool> IsActive
        {
            get;
            set;
        }

        /// <summary>
        /// Balance and Amount are independent double? values, and nothing here recomputes Balance
        /// when Amount changes.
        /// </summary>
        public Nullable<double> Balance
        {
            get;
            set;
        }

        public string RedeemFrom
        {
            get;
            set;
        }
    }
}
