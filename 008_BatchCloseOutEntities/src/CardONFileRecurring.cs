/*
 * Holds one recurring payment schedule for a user, optionally tied to a stored card by CofID, with
 * its dates, amounts and taxes, payer details and bank account fields. Nothing here computes
 * totals or next dates, so TotalAmount and NextTransactionDate hold whatever the caller sets.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class CardONFileRecurring
    {
        public int RecurringID { get; set; }
        public int? CofID { get; set; }
        public int UserId { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public DateTime? NextTransactionDate { get; set; }
        public string RecurringType { get; set; }
        public string TransactionType { get; set; }
        public string MessageType { get; set; }
        /// <summary>
        /// StateTax, MunicipalTax, TotalTaxAmount, TransactionAmount and TotalAmount are separate
        /// nullable values; the class never adds them up, so they agree only if callers keep them
        /// so.
        /// </summary>
        public decimal? StateTax { get; set; }
        public decimal? MunicipalTax { get; set; }
        public decimal? TotalTaxAmount { get; set; }
        public decimal? TransactionAmount { get; set; }
        public decimal? TotalAmount { get; set; }
        public bool? GenerateIVULotto { get; set; }
        public bool? IsRecurring { get; set; }
        public string PrimaryAccount { get; set; }
        public string CardExpiry { get; set; }
        public bool? IsActive { get; set; }
        public string Description { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string StreetAddress { get; set; }
        public string ZipCode { get; set; }
        public string EmailId { get; set; }
        public int? RecurringDuration { get; set; }
        public string RecurringEndType { get; set; }
        public bool IsBusiness { get; set; }
        public string AcountNumber { get; set; }
        public string RoutingNumber { get; set; }
        public string PaymentMethod { get; set; }
        public DateTime? ExecuteOn { get; set; }
        public DateTime? CustomerLiveDate { get; set; }
        public bool IsMarketing { get; set; }
        public int? PlanChangID { get; set; }
        public DateTime? PlanChangDate { get; set; }
        public bool IsYext { get; set; }
        public bool IsDelete { get; set; }
        /// <summary>
        /// InvoiceId is a non-nullable int and reads as 0 when unset, unlike the nullable CofID
        /// above.
        /// </summary>
        public int InvoiceId { get; set; }
    }
}
