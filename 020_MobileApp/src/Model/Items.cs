/*
 * Holds one order line item as a data object: name, quantity, price, tax, discount, refund and
 * split state, modifiers and guest. It has the same field set as ItemFrom plus Guestid,
 * currentItemCount and PrintQuantity. Guarded setters replace null with an empty string, 0 or 0m,
 * and the constructor starts those backing fields at the same values. As a result, ItemName,
 * Quantity, Amount, ItemTaxAmount, Discount and the other guarded properties never read null.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace MobileApp.Model
{
    public class Items
    {
        public int ItemId { get; set; }

        private string _ItemName;

        public string ItemName { get { return _ItemName; } set { if (value == null) _ItemName = String.Empty; else _ItemName = value; } }
        private int? _Quantity;

        public int? Quantity { get { return _Quantity; } set { if (!value.HasValue) _Quantity = 0; else _Quantity = value; } }
        private int? _PrintedItemQuantity;
        public int? PrintedItemQuantity { get { return _PrintedItemQuantity; } set { if (!value.HasValue) _PrintedItemQuantity = 0; else _PrintedItemQuantity = value; } }
        private double? _Amount;

        public double? Amount { get { return _Amount; } set { if (!value.HasValue) _Amount = 0.00; else _Amount = value; } }
        private double? _FoodAmount;

        public double? FoodAmount { get { return _FoodAmount; } set { if (!value.HasValue) _FoodAmount = 0.00; else _FoodAmount = value; } }
        private double? _ItemTaxAmount;

        public double? ItemTaxAmount { get { return _ItemTaxAmount; } set { if (!value.HasValue) _ItemTaxAmount = 0.00; else _ItemTaxAmount = value; } }
        /// <summary>
        /// ItemODAmount and the Remaining and Paid amounts below are unguarded nullable doubles.
        /// They can read null, and arithmetic on them gives null unless the caller checks first.
        /// </summary>
        public double? ItemODAmount { get; set; }
        private bool _IsRefunded;

        /// <summary>
        /// Both setter branches store the value as given; the same holds for
        /// LeftQuantityAfterRefund.
        /// </summary>
        public bool IsRefunded { get { return _IsRefunded; } set { if (!value) _IsRefunded = false; else _IsRefunded = value; } }
        private int _LeftQuantityAfterRefund;

        public int LeftQuantityAfterRefund { get { return _LeftQuantityAfterRefund; } set { if (value == 0) _LeftQuantityAfterRefund = 0; else _LeftQuantityAfterRefund = value; } }
        private string _Category;

        public string Category { get { return _Category; } set { if (value == null) _Category = String.Empty; else _Category = value; } }

        public bool IsInventoryItem { get; set; }
        public int InventoryID { get; set; }
        public string ImagePath { get; set; }
        public string Label { get; set; }
        private decimal? _Discount;

        public decimal? Discount { get { return _Discount; } set { if (!value.HasValue) _Discount = new decimal(); else _Discount = value; } }
        /// <summary>
        /// Modifiers, ItemDiscounts and ItemTax start null, not empty.
        /// </summary>
        public List<ItemModifier> Modifiers { get; set; }
        public List<ItemDiscount> ItemDiscounts { get; set; }
        public List<ItemTax> ItemTax { get; set; }
        public double? RemainingItemTaxAmount { get; set; }
        public double? RemainingItemODAmount { get; set; }

        public int LeftQuantityAfterSplit { get; set; }
        public bool IsSplitItemPayment { get; set; }

        public bool IsDefaultTax { get; set; }
        public bool IsTaxable { get; set; }

        public bool IsWholeTable { get; set; }

        public string GuestName { get; set; }

        public double? PaidItemODAmount { get; set; }
        public double? PaidItemTaxAmount { get; set; }

        public int Guestid { get; set; }

        public int currentItemCount { get; set; }

        public int PrintQuantity { get; set; }
        /// <summary>
        /// Needed because the guarded backing fields have no initializers; without it ItemName,
        /// Category and the nullable numbers would start as null instead of their defaults.
        /// </summary>
        public Items()
        {
            _ItemName = string.Empty;
            _Quantity = 0;
            _PrintedItemQuantity = 0;
            _Amount = 0.00;
            _FoodAmount = 0.00;
            _ItemTaxAmount = 0.00;
            _IsRefunded = false;
            _LeftQuantityAfterRefund = 0;
            _Category = string.Empty;
            _Discount = new decimal();
        }

    }
}
