/*
 * Request body for creating or updating an invoice. It bundles line items, order discounts,
 * reminders, additional recipients, customer info and an optional recurring schedule with amounts,
 * delivery options, payment permissions and caller identity. Monetary totals are nullable doubles
 * while Discount is a nullable decimal, so combining them needs an explicit conversion.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class CreateInvoiceRequest
    {
        /// <summary>
        /// Parent_InvoiceNumber, IsRecurringPayment, RecurringSchedule, RecurringPaymentStatus and
        /// RecurringEndDate together describe recurring billing. They are independent properties,
        /// and nothing in this type keeps them consistent.
        /// </summary>
        public string Parent_InvoiceNumber { get; set; }
        public bool IsRecurringPayment { get; set; }
        public RecurringScheduleDetail RecurringSchedule { get; set; }
        public string SendInvoice { get; set; }
        public List<AdditionalRecipient> AdditionalRecipients { get; set; }
        /// <summary>
        /// Allowed payment methods are a string array rather than a list, so its length is fixed
        /// once it is assigned.
        /// </summary>
        public string[] AllowedPaymentMethod { get; set; }
        public string ReferenceID { get; set; }
        public int InvoiceId { get; set; }
        public bool isYextInvoice { get; set; }
        public List<Reminders> Reminders { get; set; }
        /// <summary>
        /// DueDate and RecurringEndDate are strings, so this type performs no date parsing or
        /// validation.
        /// </summary>
        public string DueDate { get; set; }
        public List<OrderDiscount> OrderDiscounts { get; set; }
        public List<Items> Items { get; set; }
        /// <summary>
        /// Nullable amounts stay null when unset, unlike the bool flags below, which default to
        /// false.
        /// </summary>
        public double? TotalAmount { get; set; }
        public double? TaxPercentage { get; set; }
        public double? TaxAmount { get; set; }
        public string SendVia { get; set; }
        public double? SubTotalAmount { get; set; }
        public string CountryCode { get; set; }
        public string InvoiceMessage { get; set; }
        public string InvoiceTitle { get; set; }
        public bool IsDraft { get; set; }
        public bool AllowTip { get; set; }
        public bool? IsShippingAddress { get; set; }
        public bool IsReminder { get; set; }
        public bool AllowCardOnFile { get; set; }
        public CustomerInformation CustomerInfo { get; set; }
        public bool IsOptinRewardProgram { get; set; }
        public bool AllowAutomaticPayment { get; set; }
        public string CreateInvoiceFrom { get; set; }
        public string UpdateInvoiceFrom { get; set; }
        public string TerminalId { get; set; }
        public bool IsIxdaraInvoice { get; set; }
        public bool IsSpanishLanguage { get; set; }
        public string InvoiceNumber { get; set; }
        public string AppName { get; set; }
        public string RecurringPaymentStatus { get; set; }
        public string LoggedInUserName { get; set; }
        public int ParentUserId { get; set; }
        public bool IsBackDateInvoice { get; set; }
        public bool IsIVULotoIDGenerate { get; set; }
        public string MerchantId { get; set; }
        public int UserId { get; set; }
        public string Language { get; set; }
        public string Latitude { get; set; }
        public string Longitude { get; set; }
        public decimal? Discount { get; set; }
        public string RecurringEndDate { get; set; }
    }
}
