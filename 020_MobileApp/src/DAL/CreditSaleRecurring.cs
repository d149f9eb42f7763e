/*
 * Holds one recurring credit sale schedule: its dates, type and amount, the payer and invoice
 * details, tax options and status flags.
 */
namespace MobileApp.DAL
{
    using System;
    
    public partial class CreditSaleRecurring
    {
        public int RecurringId { get; set; }
        public Nullable<System.DateTime> StartDate { get; set; }
        public Nullable<System.DateTime> EndDate { get; set; }
        /// <summary>
        /// NextTransctiondate is the only required date, while StartDate and EndDate can be null,
        /// so code that steps through the schedule cannot assume either bound exists.
        /// </summary>
        public System.DateTime NextTransctiondate { get; set; }
        public string RecurringType { get; set; }
        public Nullable<decimal> RecurringAmount { get; set; }
        public Nullable<int> userid { get; set; }
        public string PrimaryAccount { get; set; }
        public Nullable<int> MessageType { get; set; }
        public string EmailId { get; set; }
        public bool GenerateIVULotto { get; set; }
        /// <summary>
        /// UseManualTax, StateTaxAmount, CityTaxAmount and ManualTaxType are independent fields,
        /// and nothing in this class ties them together.
        /// </summary>
        public bool UseManualTax { get; set; }
        public Nullable<decimal> StateTaxAmount { get; set; }
        public Nullable<decimal> CityTaxAmount { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string InvoiceNumber { get; set; }
        public string CompanyName { get; set; }
        public string StreetAddress { get; set; }
        public Nullable<decimal> AmountWithoutTax { get; set; }
        public string Description { get; set; }
        public string ZipCode { get; set; }
        public string ManualTaxType { get; set; }
        public bool IsRecurring { get; set; }
        public bool IsActive { get; set; }
        public Nullable<int> TransactionType { get; set; }
        /// <summary>
        /// CardExpiry is free text, so its format is whatever was stored in it.
        /// </summary>
        public string CardExpiry { get; set; }
    }
}
