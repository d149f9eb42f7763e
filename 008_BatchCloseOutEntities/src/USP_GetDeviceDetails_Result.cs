/*
 * Holds one device row, mixing non-nullable money and count members with a nullable deploy date,
 * and contains no logic.
 */
using System;
using BatchCloseOut.Entities;

namespace BatchCloseOut.Entities
{
    public class USP_GetDeviceDetails_Result
    {
        public string Equip_Type
        {
            get;
            set;
        }

        public string Manufacturer
        {
            get;
            set;
        }

        /// <summary>
        /// Lease_Amt is a non-nullable decimal, so a missing amount cannot be told apart from 0m.
        /// </summary>
        public decimal Lease_Amt
        {
            get;
            set;
        }

        public int Lease_Term
        {
            get;
            set;
        }

        public Nullable<System.DateTime> Deploy_Date
        {
            get;
            set;
        }

        public decimal DiscountPercentage
        {
            get;
            set;
        }
    }
}
