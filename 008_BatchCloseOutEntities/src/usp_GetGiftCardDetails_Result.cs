/*
 * Holds one gift card row with no logic; IsActive is a plain bool here, unlike the nullable
 * IsActive of usp_GetGiftCardTransactionByCardNumber_Result.
 */
using System;
using BatchCloseOut.Entities;

namespace BatchCloseOut.Entities
{
    public class usp_GetGiftCardDetails_Result
    {
        public Nullable<decimal> AssignedAmount
        {
            get;
            set;
        }

        public string GiftCardNumber
        {
            get;
            set;
        }

        /// <summary>
        /// CreatedDate is a string rather than a DateTime, so date comparisons need parsing first.
        /// </summary>
        public string CreatedDate
        {
            get;
            set;
        }

        public string BusinessName
        {
            get;
            set;
        }

        public string TransactionType
        {
            get;
            set;
        }

        public bool IsActive
        {
            get;
            set;
        }
    }
}
