/*
 * Holds one row of transaction details as settable properties. The row covers invoice and parent
 * invoice numbers, the receipt, amounts, tender and change, customer and company contact, location
 * strings and refund fields.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    
    public partial class usp_GetMobileRelatedTransaction_Result
    {
        public string InvoiceNumber { get; set; }
        public string Parent_InvoiceNumber { get; set; }
        public int Id { get; set; }
        public string RecieptNumber { get; set; }
        /// <summary>
        /// IsRefundedTip is non-nullable and reads false unless set, whereas TipAmount can be null.
        /// </summary>
        public bool IsRefundedTip { get; set; }
        public Nullable<System.DateTime> IssueDate { get; set; }
        public Nullable<double> TotalAmount { get; set; }
        public Nullable<double> SubTotalAmount { get; set; }
        public string TenderType { get; set; }
        /// <summary>
        /// AmountChanges is not derived from AmountTender and TotalAmount in this class. For
        /// example, 20.0 tendered on 15.5 yields 4.5 in AmountChanges only if the filling code
        /// stores it.
        /// </summary>
        public Nullable<double> AmountTender { get; set; }
        public Nullable<double> AmountChanges { get; set; }
        public string MerchantId { get; set; }
        public string CustomerFirstName { get; set; }
        public string CustomerLastName { get; set; }
        public string CustomerMobileNumber { get; set; }
        public string CustomerEmailId { get; set; }
        public string PaymentStatus { get; set; }
        public Nullable<System.DateTime> DueDate { get; set; }
        public string CompanyName { get; set; }
        public string CountryCode { get; set; }
        public string M_Language { get; set; }
        public Nullable<double> TipAmount { get; set; }
        /// <summary>
        /// Latitude and Longitude are strings. Turning them into numbers with double.Parse depends
        /// on the current culture's decimal separator unless CultureInfo.InvariantCulture is
        /// passed.
        /// </summary>
        public string Latitude { get; set; }
        public string Longitude { get; set; }
        public Nullable<double> TaxAmount { get; set; }
        public Nullable<double> TaxPercentage { get; set; }
        public string Reason { get; set; }
        /// <summary>
        /// RefundedItemId is a single string rather than a collection, so any format for holding
        /// several ids is decided outside this class.
        /// </summary>
        public string RefundedItemId { get; set; }
    }
}
