/*
 * Holds one inventory item row with price, tax, stock and image members and no logic; the money
 * members Amount, Cost and AmountAfterDiscount are nullable decimals.
 */
using System;
using BatchCloseOut.Entities;

namespace BatchCloseOut.Entities
{
    public class usp_GetInventoryDetailsByItemId_Result
    {
        public int ItemId
        {
            get;
            set;
        }

        public string ItemName
        {
            get;
            set;
        }

        public Nullable<decimal> Amount
        {
            get;
            set;
        }

        public string ItemDesc
        {
            get;
            set;
        }

        public bool IsTaxable
        {
            get;
            set;
        }

        public string UPCCode
        {
            get;
            set;
        }

        /// <summary>
        /// Picture is a byte array held by reference: the getter returns the same array that was
        /// set, so changing its bytes changes what every holder of this object sees.
        /// </summary>
        public byte[] Picture
        {
            get;
            set;
        }

        public Nullable<System.DateTime> CreatedDate
        {
            get;
            set;
        }

        public Nullable<System.DateTime> ModifiedDate
        {
            get;
            set;
        }

        public string ImagePath
        {
            get;
            set;
        }

        public bool Active
        {
            get;
            set;
        }

        public string Category
        {
            get;
            set;
        }

        public Nullable<int> UserId
        {
            get;
            set;
        }

        public string CreditMerchantID
        {
            get;
            set;
        }

        public string DebitMerchantID
        {
            get;
            set;
        }

        public string PriceType
        {
            get;
            set;
        }

        public string PriceUnit
        {
            get;
            set;
        }

        /// <summary>
        /// TaxRates is a single string, not a number or a list, and nothing here parses it.
        /// </summary>
        public string TaxRates
        {
            get;
            set;
        }

        public Nullable<decimal> Cost
        {
            get;
            set;
        }

        public string ModifierID
        {
            get;
            set;
        }

        public string ModifierGroupID
        {
            get;
            set;
        }

        /// <summary>
        /// Quantity and ReOrder_Qty are nullable ints, so a test such as Quantity &lt;= ReOrder_Qty
        /// is false when either is null.
        /// </summary>
        public Nullable<int> Quantity
        {
            get;
            set;
        }

        public Nullable<int> ReOrder_Qty
        {
            get;
            set;
        }

        /// <summary>
        /// PriceTypeID is a non-nullable int that reads 0 when unset, while PriceType and PriceUnit
        /// are strings; nothing keeps them in step.
        /// </summary>
        public int PriceTypeID
        {
            get;
            set;
        }

        public bool IsDefaultTax
        {
            get;
            set;
        }

        public Nullable<bool> CashDiscountEnable
        {
            get;
            set;
        }

        /// <summary>
        /// AmountAfterDiscount is stored, not computed, so setting Amount or CashDiscountEnable
        /// does not change it.
        /// </summary>
        public Nullable<decimal> AmountAfterDiscount
        {
            get;
            set;
        }
    }
}
