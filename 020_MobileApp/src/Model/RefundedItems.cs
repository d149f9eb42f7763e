/*
 * Describes one item in a refund: its id, name, category, quantities, amounts, tax, discount and
 * refunded state, plus optional modifier, discount and tax lists. The constructor gives every
 * guarded backing field a default, and each setter swaps a null for that same default. Guarded
 * strings therefore read empty and guarded numbers read zero rather than null. The unguarded
 * properties declared after the constructor start null or false.
 */
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class RefundedItems
    {
        /// <summary>
        /// Every int, zero included, is stored as given, and the constructor also starts it at
        /// zero.
        /// </summary>
        private int _ItemId;
        public int ItemId {
            get { return _ItemId; }
            set {
                if (value == 0)
                {
                    _ItemId = 0;
                }
                else
                {
                    _ItemId = value;
                }
            }
        }
        /// <summary>
        /// There is no field initializer here, so ItemName reads empty only because the constructor
        /// sets it.
        /// </summary>
        private string _ItemName;
        public string ItemName {
            get { return _ItemName; }
            set {
                if (value == null)
                {
                    _ItemName = string.Empty;
                }
                else
                {
                    _ItemName = value;
                }
            }
        }
        /// <summary>
        /// Quantity is int? yet never reads null, because null is stored as 0. HasValue is
        /// therefore always true, and a missing quantity looks the same as a quantity of zero.
        /// </summary>
        private int? _Quantity;
        public int? Quantity {
            get { return _Quantity; }
            set {
                if (value == null)
                {
                    _Quantity = 0;
                }
                else
                {
                    _Quantity = value;
                }
            }
        }
        /// <summary>
        /// Amount, FoodAmount and ItemTaxAmount follow the same rule with double?: assigning null
        /// and then reading gives 0.0.
        /// </summary>
        private double? _Amount;
        public double? Amount {
            get { return _Amount; }
            set {
                if (value == null)
                {
                    _Amount = 0;
                }
                else
                {
                    _Amount = value;
                }
            }
        }
        private double? _FoodAmount;
        public double? FoodAmount {
            get { return _FoodAmount; }
            set {
                if (value == null)
                {
                    _FoodAmount = 0;
                }
                else
                {
                    _FoodAmount = value;
                }
            }
        }
        private double? _ItemTaxAmount;
        public double? ItemTaxAmount {
            get { return _ItemTaxAmount; }
            set {
                if (value == null)
                {
                    _ItemTaxAmount = 0;
                }
                else
                {
                    _ItemTaxAmount = value;
                }
            }
        }
        private bool _IsRefunded;
        public bool IsRefunded {
            get { return _IsRefunded; }
            set {
                if (value==false)
                {
                    _IsRefunded = false;
                }
                else
                {
                    _IsRefunded = value;
                }
            }
        }
        /// <summary>
        /// RefundQuantity is a plain int, and nothing in this class ties it to Quantity.
        /// </summary>
        private int _RefundQuantity;
        public int RefundQuantity {
            get { return _RefundQuantity; }
            set {
                if (value == 0)
                {
                    _RefundQuantity = 0;
                }
                else
                {
                    _RefundQuantity = value;
                }
            }
        }
        private string _Category;
        public string Category {
            get { return _Category; }
            set {
                if (value == null)
                {
                    _Category = string.Empty;
                }
                else
                {
                    _Category = value;
                }
            }
        }
        /// <summary>
        /// Discount uses decimal rather than double like the amounts above, and a null assignment
        /// is stored as decimal.Zero.
        /// </summary>
        private decimal? _Discount;
        public decimal? Discount
        {
            get { return _Discount; }
            set {
                if (value == null)
                {
                    _Discount=decimal.Zero;
                }
                else
                {
                    _Discount = value;
                }
            }

        }
        /// <summary>
        /// Sets each guarded field to its default, so a new instance reads empty strings, zero
        /// numbers and false before any setter runs. Without this, ItemName and Category would
        /// start null.
        /// </summary>
        public RefundedItems()
        {
            _ItemId = 0;
            _ItemName = string.Empty;
            _Quantity = 0;
            _Amount = 0;
            _FoodAmount = 0;
            _ItemTaxAmount = 0;
            _IsRefunded = false;
            _RefundQuantity = 0;
            _Category = string.Empty;
            _Discount = decimal.Zero;
        }
        public bool IsInventoryItem { get; set; }	
        public string ImagePath { get; set; }	
        /// <summary>
        /// The three lists have no setter guard and are not created by the constructor, so they are
        /// null until assigned.
        /// </summary>
        public List<ItemModifier> Modifiers { get; set; }
        public List<ItemDiscount> ItemDiscounts { get; set; }
        public List<ItemTax> ItemTax { get; set; }
    }
}
