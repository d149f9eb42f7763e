/*
 * Holds an invoice as a flat set of properties: line items, tax and totals, customer and merchant
 * records, attachments, extra recipients, recurring schedule, discounts and reminders, plus flags
 * for tips, card on file, drafts and language. No property validates or derives anything, so
 * totals, tax and subtotal agree with each other only if whoever fills the object makes them
 * agree.
 */
using System;
using System.Collections.Generic;
using System.Web;

namespace MobileApp.Model
{
    public class CreateInvoiceResponseData
    {
        public int Id { get; set; }
        public List<Items> Items { get; set; }
        /// <summary>
        /// Tax and the two totals are nullable, so an absent amount stays null rather than reading
        /// as 0; Discount further down is a plain double and reads 0 when never set.
        /// </summary>
        public double? TaxPercentage { get; set; }
        public double? TaxAmount { get; set; }
        public CustomerInformation CustomerInfo { get; set; }
        public MerchantInfo MerchantInfo { get; set; }
        public List<InvoiceDetailAttachments> invoiceDetailAttachments { get; set; }
        public List<AdditionalRecipient> AdditionalRecipients { get; set; }
        public string SendVia { get; set; }
        public double? TotalAmount { get; set; }
        public double? SubTotalAmount { get; set; }
        public string InvoiceNumber { get; set; }
        public int UserId { get; set; }
        public string CountryCode { get; set; }

        /// <summary>
        /// DueDate and RecurringEndDate are plain strings, so no date format is checked here.
        /// </summary>
        public string DueDate { get; set; }
        public string Language { get; set; }
        public bool IsSubUser { get; set; }
        public string TenderType { get; set; }
        public string Latitude { get; set; }
        public string Longitude { get; set; }
        public string LoggedInUserName { get; set; }

        public bool IsRecurringPayment { get; set; }
        public RecurringScheduleDetail RecurringSchedule { get; set; }

        /// <summary>
        /// The getter returns the stored array itself, so a caller that changes an element changes
        /// what this object reports.
        /// </summary>
        private string[] _AllowedPaymentMethod;
        public string[] AllowedPaymentMethod
        {
            get
            {
                return _AllowedPaymentMethod;
            }
            set
            {
                _AllowedPaymentMethod = value;
            }
        }
        public List<OrderDiscount> OrderDiscounts { get; set; }

        public bool IsIxdaraInvoice { get; set; }
        public bool? IsRetail { get; set; }
        public bool AllowCardOnFile { get; set; }
        public List<Reminders> Reminders { get; set; }
        public bool IsReminder { get; set; }
        public bool IsShippingAddress { get; set; }
        public bool AllowTip { get; set; }
        /// <summary>
        /// The explicit false matches the default a bool already has.
        /// </summary>
        public bool IsOptinRewardProgram { get; set; } = false;
        public string InvoiceMessage { get; set; }
        public String InvoiceTitle { get; set; }

        public string ReceiptURL { get; set; }

        public string PaymentStatus { get; set; }
        public bool TotalAmountPaid { get; set; }

        public string RecurringEndDate { get; set; }
        public bool AllowAutomaticPayment { get; set; }
        public string SendInvoice { get; set; }
        public bool IsDraft { get; set; }
        public double Discount { get; set; }

        public string Parent_InvoiceNumber { get; set; }
        public bool IsSpanishLanguage { get; set; }

        public string CreateInvoiceFrom { get; set; }
        public string UpdateInvoiceFrom { get; set; }
        public string TerminalID { get; set; }
    }
}
