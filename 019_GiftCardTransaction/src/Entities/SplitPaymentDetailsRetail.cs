/*
 * Holds one split of an order among guests: guest count, order and per-guest amounts, each tax
 * kind in total and per guest, the tax type, food amounts and creation time.
 */
namespace GiftCardTransaction.Entities
{
    using System;
    
    public partial class SplitPaymentDetailsRetail
    {
        public int Id { get; set; }
        public Nullable<int> UserId { get; set; }
        public string OrderId { get; set; }
        /// <summary>
        /// Guests is nullable and may hold 0; nothing in this class prevents either.
        /// </summary>
        public Nullable<int> Guests { get; set; }
        public Nullable<decimal> TransactionAmount { get; set; }
        public Nullable<decimal> TotalAmount { get; set; }
        public Nullable<decimal> GuestAmount { get; set; }
        public Nullable<decimal> StateTax { get; set; }
        public Nullable<decimal> MunicipalTax { get; set; }
        public Nullable<decimal> ReducedStateTax { get; set; }
        public Nullable<decimal> ServiceTax { get; set; }
        /// <summary>
        /// The Guest…A members mirror StateTax, MunicipalTax, ReducedStateTax and ServiceTax one to
        /// one, and all of them are nullable decimals.
        /// </summary>
        public Nullable<decimal> GuestStateTaxA { get; set; }
        public Nullable<decimal> GuestMunicipalTaxA { get; set; }
        public Nullable<decimal> GuestReducedStateTaxA { get; set; }
        public Nullable<decimal> GuestServiceTaxA { get; set; }
        public string TaxType { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<decimal> GuestTransactionAmount { get; set; }
        public Nullable<decimal> FoodAmount { get; set; }
        public Nullable<decimal> GuestFoodAmount { get; set; }
    }
}
