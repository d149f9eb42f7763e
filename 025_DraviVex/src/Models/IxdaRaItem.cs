/*
 * Holds the data for one item and fills in defaults as values are set. Null names and categories
 * become empty strings, and null quantity, amount and item tax amount become zero, so those
 * nullable getters never return null. Identifier, refund flag and remaining-quantity setters store
 * whatever value arrives.
 */
namespace DraviVex.Models
{
    public class IxdaRaItem
    {
        private int _ItemId = 0;
        public int ItemId
        {
            get { return _ItemId; }
            set
            {
                // Both branches store the incoming value, so any int, including negative, is kept
                // as given.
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

        private string _ItemName = string.Empty;
        public string ItemName
        {
            get { return _ItemName; }
            set
            {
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

        private int? _Quantity = 0;
        public int? Quantity
        {
            get { return _Quantity; }
            set
            {
                // Null is stored as 0, so setting null and then reading gives 0, not null, even
                // though the type is int?.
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

        private double? _Amount = 0.0;
        public double? Amount
        {
            get { return _Amount; }
            set
            {
                // Null maps to 0.00 here, so sums over Amount need no null checks.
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

        public bool IsInventoryItem { get; set; }

        private double? _ItemTaxAmount = 0.0;
        public double? ItemTaxAmount
        {
            get { return _ItemTaxAmount; }
            set
            {
                // Same rule as Amount: a null tax amount reads back as 0.00.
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

        private bool _IsRefunded = false;
        public bool IsRefunded
        {
            get { return _IsRefunded; }
            set
            {
                // Either branch stores the given flag unchanged.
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

        private int _LeftQuantityAfterRefund = 0;
        public int LeftQuantityAfterRefund
        {
            get { return _LeftQuantityAfterRefund; }
            set
            {
                // No range check is made, so a negative remaining quantity is stored as given.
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

        private string _Category = string.Empty;
        public string Category
        {
            get { return _Category; }
            set
            {
                // Null becomes an empty string, matching how ItemName treats null.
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
        /// These auto-properties get no null substitution and start as null, unlike the fields
        /// above.
        /// </summary>
        public string ImagePath { get; set; }
        public string TaxName { get; set; }
        public double? TaxValue { get; set; }

        /// <summary>
        /// These two are float while Amount and ItemTaxAmount are double; mixing them in arithmetic
        /// promotes the result to double.
        /// </summary>
        public float MunicipalTaxs { get; set; }

        //Sales Tax Value
        public float SaleTax { get; set; }
    }
}
