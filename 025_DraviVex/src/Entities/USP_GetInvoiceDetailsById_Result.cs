/*
 * Holds one invoice row with the members of InvoiceDetails from Id through RFNNumber, and no
 * logic. It differs in two flags: IsSubUser and IsIxdaraInvoice are nullable here, where
 * InvoiceDetails has plain bools. It also lacks the members InvoiceDetails declares after
 * RFNNumber, such as IsRetail, Traceid, Controlid and the split taxes.
 */
namespace DraviVex.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class USP_GetInvoiceDetailsById_Result
    {
        /// <summary>
        /// Int key, the same type as InvoiceDetails.Id.
        /// </summary>
        public int Id { get; set; }
        public Nullable<double> TaxPercentage { get; set; }
        public Nullable<double> TaxAmount { get; set; }
        public string MerchantId { get; set; }
        public string CustomerFirstName { get; set; }
        public string CustomerLastName { get; set; }
        public string CustomerMobileNumber { get; set; }
        public string CustomerEmailId { get; set; }
        public string SendVia { get; set; }
        /// <summary>
        /// Doubles, as in InvoiceDetails, so these values copy across without conversion.
        /// </summary>
        public Nullable<double> TotalAmount { get; set; }
        public Nullable<double> SubTotalAmount { get; set; }
        public string InvoiceNumber { get; set; }
        public string PaymentStatus { get; set; }
        public Nullable<int> UserId { get; set; }
        public Nullable<System.DateTime> IssueDate { get; set; }
        public Nullable<System.DateTime> DueDate { get; set; }
        public string CompanyName { get; set; }
        public string CountryCode { get; set; }
        public string M_Language { get; set; }
        public string TenderType { get; set; }
        public string PaymentMode { get; set; }
        public Nullable<double> TipAmount { get; set; }
        public string RecieptNumber { get; set; }
        public string Latitude { get; set; }
        public string Longitude { get; set; }
        public Nullable<double> AmountTender { get; set; }
        public Nullable<double> AmountChanges { get; set; }
        public bool IsRefundedTip { get; set; }
        public string Parent_InvoiceNumber { get; set; }
        public string Reason { get; set; }
        public string RefundedItemId { get; set; }
        public bool IsRefundable { get; set; }
        public bool IsRecurringPayment { get; set; }
        public string CardNumber { get; set; }
        public string CreatedBy { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public bool IsDeleted { get; set; }
        public string ImagePath { get; set; }
        public string TransactionId { get; set; }
        public bool IsTransactionFailed { get; set; }
        /// <summary>
        /// Nullable, so assigning it to the plain bool InvoiceDetails.IsSubUser needs a null rule;
        /// GetValueOrDefault, for example, turns null into false.
        /// </summary>
        public Nullable<bool> IsSubUser { get; set; }
        /// <summary>
        /// Decimal, as in InvoiceDetails, unlike the double totals above.
        /// </summary>
        public Nullable<decimal> Discount { get; set; }
        public Nullable<decimal> PaidAmount { get; set; }
        /// <summary>
        /// Nullable for the same reason as IsSubUser; null is distinct from false.
        /// </summary>
        public Nullable<bool> IsIxdaraInvoice { get; set; }
        public string RFNNumber { get; set; }
    }
}
