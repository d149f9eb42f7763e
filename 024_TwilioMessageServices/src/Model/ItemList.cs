/*
 * Carries one line item's identity, pricing, refund state and display data. Nullable numbers and
 * the name and category strings store zero or an empty string when assigned null, so their getters
 * never yield null. The int and bool setters store whatever they receive, with no range checks.
 * The last two properties are plain auto-properties.
 */
using System.Collections.Generic;

namespace TwilioMessageServices.Model
{
    /// <summary>
    /// Item List
    /// </summary>
    public class ItemList
    {
        #region <Properties>
        #region <Private Variables>
        /// <summary>
        /// _ItemId
        /// </summary>
        private int _ItemId = 0;
        /// <summary>
        /// _ItemName
        /// </summary>
        private string _ItemName = string.Empty;
        /// <summary>
        /// _Quantity
        /// </summary>
        private int? _Quantity = 0;
        /// <summary>
        /// _Amount
        /// </summary>
        private double? _Amount = 0.00;
        /// <summary>
        /// _ItemTaxAmount
        /// </summary>
        private double? _ItemTaxAmount = 0;
        /// <summary>
        /// _IsRefunded
        /// </summary>
        private bool _IsRefunded = false;
        /// <summary>
        /// _LeftQuantityAfterRefund
        /// </summary>
        private int _LeftQuantityAfterRefund = 0;
        /// <summary>
        /// _Category
        /// </summary>
        private string _Category = string.Empty;
        
        #endregion

        #region <Functionalities>
        /// <summary>
        /// ItemId
        /// </summary>
        public int ItemId
        {
            get
            {
                return this._ItemId;
            }
            set
            {
                // Both branches store the assigned value, so any int, including 0 or a negative
                // number, is kept as given.
                if (value == 0)
                {
                    this._ItemId = 0;
                }
                else
                {
                    this._ItemId = value;
                }
            }
        }
        /// <summary>
        /// ItemName
        /// </summary>
        public string ItemName
        {
            get { return _ItemName; }
            set
            {
                // A null name is stored as empty, so ItemName never returns null.
                if (value == null)
                {
                    this._ItemName = string.Empty;
                }
                else
                {
                    this._ItemName = value;
                }
            }
        }
        /// <summary>
        /// Quantity
        /// </summary>
        public int? Quantity
        {
            get
            {
                return this._Quantity;
            }
            set
            {
                // Although declared int?, Quantity never returns null: null becomes 0, which is
                // also its starting value.
                if (value == null)
                {
                    this._Quantity = 0;
                }
                else
                {
                    this._Quantity = value;
                }
            }
        }
        /// <summary>
        /// Amount
        /// </summary>
        public double? Amount
        {
            get
            {
                return this._Amount;
            }
            set
            {
                // Null becomes 0.00, matching the initial value, so the getter never yields null.
                if (value == null)
                {
                    this._Amount = 0.00;
                }
                else
                {
                    this._Amount = value;
                }
            }
        }
        /// <summary>
        /// ItemTaxAmount
        /// </summary>
        public double? ItemTaxAmount
        {
            get
            {
                return this._ItemTaxAmount;
            }
            set
            {
                // Same rule as Amount: null is stored as 0.00, and a fresh item also starts at
                // zero.
                if (value == null)
                {
                    this._ItemTaxAmount = 0.00;
                }
                else
                {
                    this._ItemTaxAmount = value;
                }
            }
        }
        /// <summary>
        /// IsRefunded
        /// </summary>
        public bool IsRefunded
        {
            get
            {
                return this._IsRefunded;
            }
            set
            {
                // Either branch stores exactly the assigned value, so IsRefunded acts as a plain
                // boolean that starts false.
                if (value == false)
                {
                    this._IsRefunded = false;
                }
                else
                {
                    this._IsRefunded = value;
                }
            }
        }
        /// <summary>
        /// LeftQuantityAfterRefund
        /// </summary>
        public int LeftQuantityAfterRefund
        {
            get
            {
                return this._LeftQuantityAfterRefund;
            }
            set
            {
                // Nothing ties this value to Quantity or IsRefunded; any int, negatives included,
                // is stored.
                if (value == 0)
                {
                    this._LeftQuantityAfterRefund = 0;
                }
                else
                {
                    this._LeftQuantityAfterRefund = value;
                }
            }
        }
        /// <summary>
        /// Category
        /// </summary>
        public string Category
        {
            get
            {
                return this._Category;
            }
            set
            {
                // Null is stored as an empty string, as with ItemName.
                if (value == null)
                {
                    this._Category = string.Empty;
                }
                else
                {
                    this._Category = value;
                }
            }
        }
        /// <summary>
        /// IsInventoryItem
        /// </summary>
        public bool IsInventoryItem
        {
            // No normalisation is applied; the value starts false.
            get;
            set;
        }

        /// <summary>
        /// ImagePath
        /// </summary>
        public string ImagePath
        {
            // Unlike ItemName and Category, this property can return null, which is also its
            // starting value.
            get;
            set;
        }

        #endregion

        #endregion
    }
}
