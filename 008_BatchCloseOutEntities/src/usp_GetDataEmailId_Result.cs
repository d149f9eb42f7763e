/*
 * Holds one user-and-merchant row with no logic; every member except the two merchant id strings
 * is nullable.
 */
using System;
using BatchCloseOut.Entities;

namespace BatchCloseOut.Entities
{
    public class usp_GetDataEmailId_Result
    {
        public Nullable<int> UserId
        {
            get;
            set;
        }

        public string MerchantId
        {
            get;
            set;
        }

        public string Parent_MerchantId
        {
            get;
            set;
        }

        public Nullable<bool> IsSubUser
        {
            get;
            set;
        }

        public Nullable<bool> IsDiscountApply
        {
            get;
            set;
        }

        /// <summary>
        /// No range is enforced on DiscountOnCash, so a negative or null value is stored exactly as
        /// given.
        /// </summary>
        public Nullable<double> DiscountOnCash
        {
            get;
            set;
        }

        public Nullable<bool> IsOwner
        {
            get;
            set;
        }

        public Nullable<int> RoleId
        {
            get;
            set;
        }
    }
}
