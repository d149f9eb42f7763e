/*
 * Holds one sale history row with lowercase member names, plus paid, refund, void and status
 * fields.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    
    public partial class usp_GetMobileSaleHistoryList_New_Result
    {
        /// <summary>
        /// C# names are case-sensitive, so code written against a member named TotalAmount will not
        /// compile against totalamount.
        /// </summary>
        public Nullable<double> totalamount { get; set; }
        public bool totalamountpaid { get; set; }
        public Nullable<System.DateTime> IssueDate { get; set; }
        public Nullable<System.DateTime> ConvertedIssueDate { get; set; }
        public string invoicenumber { get; set; }
        public string recieptnumber { get; set; }
        public string tendertype { get; set; }
        public string cardnumber { get; set; }
        public bool issplitpayment { get; set; }
        public bool isrefundable { get; set; }
        /// <summary>
        /// paidamount and the three Total fields below are Nullable&lt;decimal&gt;, while
        /// totalamount is Nullable&lt;double&gt;, so comparing them needs an explicit cast.
        /// </summary>
        public Nullable<decimal> paidamount { get; set; }
        public string OrderStatus { get; set; }
        public Nullable<decimal> TotalPaidAmount { get; set; }
        public Nullable<decimal> TotalRefundPaidAmount { get; set; }
        public Nullable<decimal> TotalVoidedPaidAmount { get; set; }
        public string InvoicePaymentStatus { get; set; }
    }
}
