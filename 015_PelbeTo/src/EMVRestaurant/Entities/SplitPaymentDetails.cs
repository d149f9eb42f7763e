/*
 * Entity row for one person's share of a split order, keyed by OrderId and Person. It holds the
 * order totals, the guest-side amounts and taxes, and that person's tip. Most money columns are
 * nullable decimals, so readers must handle null before doing arithmetic. Person, PersonTipAmount
 * and IsFullTip are not nullable and default to 0 or false when they are never set.
 */
namespace EMVRestaurant.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class SplitPaymentDetails
    {
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<decimal> FoodAmount { get; set; }
        public Nullable<decimal> GuestAmount { get; set; }
        public Nullable<decimal> GuestFoodAmount { get; set; }
        public Nullable<decimal> GuestMunicipalTaxA { get; set; }
        public Nullable<decimal> GuestReducedStateTaxA { get; set; }
        public Nullable<decimal> GuestServiceTaxA { get; set; }
        public Nullable<decimal> GuestStateTaxA { get; set; }
        public Nullable<decimal> GuestTipAmount { get; set; }
        public Nullable<decimal> GuestTransactionAmount { get; set; }
        /// <summary>
        /// Guests is nullable, unlike Person, so a share row can exist with no guest count
        /// recorded.
        /// </summary>
        public Nullable<int> Guests { get; set; }
        public bool IsFullTip { get; set; }
        public Nullable<decimal> MunicipalTax { get; set; }
        public string OrderId { get; set; }
        /// <summary>
        /// Person and OrderId are the two arguments that USP_FinalReceiptDataForSplitFunctionality
        /// takes.
        /// </summary>
        public int Person { get; set; }
        /// <summary>
        /// This is a plain decimal, unlike TipAmount below, so it reads as 0 rather than null when
        /// no tip was stored.
        /// </summary>
        public decimal PersonTipAmount { get; set; }
        public Nullable<decimal> ReducedStateTax { get; set; }
        public Nullable<decimal> ServiceTax { get; set; }
        public Nullable<decimal> StateTax { get; set; }
        public string TaxType { get; set; }
        public Nullable<decimal> TipAmount { get; set; }
        public Nullable<decimal> TotalAmount { get; set; }
        public Nullable<decimal> TransactionAmount { get; set; }
        public Nullable<int> UserId { get; set; }
    }
}
