/*
 * Holds one inventory item row: price, cost, tax settings, stock quantities and picture data as
 * plain auto-properties with no logic. Amount, Cost and AmountAfterDiscount are decimal?, and the
 * quantities are int?.
 */
namespace MobileApp.DAL
{
    using System;
    
    public partial class usp_GetInventoryDetailsByItemId_Result
    {
        public int ItemId { get; set; }
        public string ItemName { get; set; }
        public Nullable<decimal> Amount { get; set; }
        public string ItemDesc { get; set; }
        public bool IsTaxable { get; set; }
        public string UPCCode { get; set; }
        /// <summary>
        /// Picture is a byte array and, like any reference, may be null. Code reading its Length
        /// must check for null first.
        /// </summary>
        public byte[] Picture { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public Nullable<System.DateTime> ModifiedDate { get; set; }
        public string ImagePath { get; set; }
        public bool Active { get; set; }
        public string Category { get; set; }
        public Nullable<int> UserId { get; set; }
        public string CreditMerchantID { get; set; }
        public string DebitMerchantID { get; set; }
        public string PriceType { get; set; }
        public string PriceUnit { get; set; }
        public string LabelID { get; set; }
        public string TaxRates { get; set; }
        public Nullable<decimal> Cost { get; set; }
        public string ModifierID { get; set; }
        public string ModifierGroupID { get; set; }
        public Nullable<int> Quantity { get; set; }
        public Nullable<int> ReOrder_Qty { get; set; }
        /// <summary>
        /// PriceTypeID is a non-nullable int defaulting to 0, kept alongside the PriceType string.
        /// </summary>
        public int PriceTypeID { get; set; }
        public bool IsDefaultTax { get; set; }
        public Nullable<bool> CashDiscountEnable { get; set; }
        public Nullable<decimal> AmountAfterDiscount { get; set; }
    }
}
