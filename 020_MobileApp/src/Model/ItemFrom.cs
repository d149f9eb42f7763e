/*
 * Holds one line item's values under names ending in From, with the same fields as Items except
 * Guestid, currentItemCount and PrintQuantity. Several setters turn a null assignment into an
 * empty string or a zero. The constructor gives those backing fields the same values, so they read
 * non-null from creation onward.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace MobileApp.Model
{
    public class ItemFrom
    {
        public int ItemIdFrom { get; set; }

        private string _ItemNameFrom;

        public string ItemNameFrom { get { return _ItemNameFrom; } set { if (value == null) _ItemNameFrom = String.Empty; else _ItemNameFrom = value; } }
        private int? _QuantityFrom;

        /// <summary>
        /// Assigning null stores 0, so setting QuantityFrom = null and reading it back gives 0;
        /// PrintedItemQuantityFrom and the guarded amounts below behave the same way.
        /// </summary>
        public int? QuantityFrom { get { return _QuantityFrom; } set { if (!value.HasValue) _QuantityFrom = 0; else _QuantityFrom = value; } }
        private int? _PrintedItemQuantityFrom;
        public int? PrintedItemQuantityFrom { get { return _PrintedItemQuantityFrom; } set { if (!value.HasValue) _PrintedItemQuantityFrom = 0; else _PrintedItemQuantityFrom = value; } }
        private double? _AmountFrom;

        public double? AmountFrom { get { return _AmountFrom; } set { if (!value.HasValue) _AmountFrom = 0.00; else _AmountFrom = value; } }
        private double? _FoodAmountFrom;

        public double? FoodAmountFrom { get { return _FoodAmountFrom; } set { if (!value.HasValue) _FoodAmountFrom = 0.00; else _FoodAmountFrom = value; } }
        private double? _ItemTaxAmountFrom;

        public double? ItemTaxAmountFrom { get { return _ItemTaxAmountFrom; } set { if (!value.HasValue) _ItemTaxAmountFrom = 0.00; else _ItemTaxAmountFrom = value; } }
        /// <summary>
        /// Unlike the guarded amounts above, ItemODAmountFrom is a plain nullable property and can
        /// read null.
        /// </summary>
        public double? ItemODAmountFrom { get; set; }
        private bool _IsRefundedFrom;

        /// <summary>
        /// Both branches store the given value, so this setter and the LeftQuantityAfterRefundFrom
        /// one act like plain properties.
        /// </summary>
        public bool IsRefundedFrom { get { return _IsRefundedFrom; } set { if (!value) _IsRefundedFrom = false; else _IsRefundedFrom = value; } }
        private int _LeftQuantityAfterRefundFrom;

        public int LeftQuantityAfterRefundFrom { get { return _LeftQuantityAfterRefundFrom; } set { if (value == 0) _LeftQuantityAfterRefundFrom = 0; else _LeftQuantityAfterRefundFrom = value; } }
        private string _CategoryFrom;

        public string CategoryFrom { get { return _CategoryFrom; } set { if (value == null) _CategoryFrom = String.Empty; else _CategoryFrom = value; } }

        public bool IsInventoryItemFrom { get; set; }
        public int InventoryIDFrom { get; set; }
        public string ImagePathFrom { get; set; }
        public string LabelFrom { get; set; }
        private decimal? _DiscountFrom;

        /// <summary>
        /// A null assignment stores new decimal(), which is 0m.
        /// </summary>
        public decimal? DiscountFrom { get { return _DiscountFrom; } set { if (!value.HasValue) _DiscountFrom = new decimal(); else _DiscountFrom = value; } }
        /// <summary>
        /// These three lists have no initializer and are not set in the constructor, so they stay
        /// null until assigned.
        /// </summary>
        public List<ItemModifier> ModifiersFrom { get; set; }
        public List<ItemDiscount> ItemDiscountsFrom { get; set; }
        public List<ItemTax> ItemTaxFrom { get; set; }
        public double? RemainingItemTaxAmountFrom { get; set; }
        public double? RemainingItemODAmountFrom { get; set; }

        public int LeftQuantityAfterSplitFrom { get; set; }
        public bool IsSplitItemPaymentFrom { get; set; }

        public bool IsDefaultTaxFrom { get; set; }
        public bool IsTaxableFrom { get; set; }

        public bool IsWholeTableFrom { get; set; }

        public string GuestNameFrom { get; set; }

        public double? PaidItemODAmountFrom { get; set; }
        public double? PaidItemTaxAmountFrom { get; set; }

        /// <summary>
        /// Seeds each guarded backing field with the value its setter uses in place of null. A
        /// fresh ItemFrom therefore reads empty strings for name and category, and zero for
        /// quantities, amounts and discount.
        /// </summary>
        public ItemFrom()
        {
            _ItemNameFrom = string.Empty;
            _QuantityFrom = 0;
            _PrintedItemQuantityFrom = 0;
            _AmountFrom = 0.00;
            _FoodAmountFrom = 0.00;
            _ItemTaxAmountFrom = 0.00;
            _IsRefundedFrom = false;
            _LeftQuantityAfterRefundFrom = 0;
            _CategoryFrom = string.Empty;
            _DiscountFrom = new decimal();
        }

    }
}
