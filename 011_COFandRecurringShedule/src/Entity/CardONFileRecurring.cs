/*
 * Recurring payment schedule for a card on file: start and end dates, recurring type, end type and
 * duration, transaction and message types, taxes and amounts, account and expiry, description, and
 * the billing name, address and email.
 */
namespace COFandRecurringShedule.Entity
{
    using System;
    
    public class CardONFileRecurring
    {
        public int RecurringID { get; set; }
        /// <summary>
        /// CofID is nullable, so a schedule may have no linked card record, while UserId is
        /// required.
        /// </summary>
        public Nullable<int> CofID { get; set; }
        public int UserId { get; set; }
        public Nullable<System.DateTime> StartDate { get; set; }
        public Nullable<System.DateTime> EndDate { get; set; }
        public string RecurringType { get; set; }
        public string TransactionType { get; set; }
        /// <summary>
        /// MessageType is a string here, not an int.
        /// </summary>
        public string MessageType { get; set; }
        /// <summary>
        /// Every amount is a nullable decimal, and nothing here ties StateTax and MunicipalTax to
        /// TotalTaxAmount or the amounts to TotalAmount.
        /// </summary>
        public Nullable<decimal> StateTax { get; set; }
        public Nullable<decimal> MunicipalTax { get; set; }
        public Nullable<decimal> TotalTaxAmount { get; set; }
        public Nullable<decimal> TransactionAmount { get; set; }
        public Nullable<decimal> TotalAmount { get; set; }
        public Nullable<bool> IsRecurring { get; set; }
        public string PrimaryAccount { get; set; }
        public string CardExpiry { get; set; }
        public Nullable<bool> IsActive { get; set; }
        public string Description { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string StreetAddress { get; set; }
        public string ZipCode { get; set; }
        public string EmailId { get; set; }
        public Nullable<int> RecurringDuration { get; set; }
        public string RecurringEndType { get; set; }
    }
}
