/*
 * Holds the full detail of one sale as plain properties: amounts, tax, tip, tender and change,
 * table assignment, customer, language, location, refund and split-payment data, and parent
 * invoice links. Unlike most sibling classes, most amounts here are non-nullable double, so an
 * unset value reads 0 rather than null; only PaidAmount, TotalCartAmount, both dates, UserId and
 * Parent_InvoiceID are nullable.
 */
using System;

namespace MobileApp.DAL
{
    public class usp_GetMobileSalesDetailByInvoice_Result
    {
        
        /// <summary>
        /// Non-nullable double; SubTotalAmount and ActualTotalAmount below are separate members,
        /// and nothing in this class computes one from another.
        /// </summary>
        public double TotalAmount { get; set; }

        public int Id { get; set; }

        public Nullable<System.DateTime> IssueDate { get; set; }

        public string InvoiceNumber { get; set; }

        public double SubTotalAmount { get; set; }

        public double ActualTotalAmount { get; set; }

        public double TaxAmount { get; set; }

        public double TaxPercentage { get; set; }

        public string PaymentStatus { get; set; }

        public string MerchantId { get; set; }

        public Nullable<int> UserId { get; set; }

        public string CompanyName { get; set; }

        public bool IsTableAssigned { get; set; }

        public bool IsTableOrder { get; set; }

        public string TableId { get; set; }

        public string TableName { get; set; }

        public string AssignedTo { get; set; }

        public string CustomerEmailId { get; set; }

        public string CustomerFirstName { get; set; }

        public string CustomerLastName { get; set; }

        public string RecieptNumber { get; set; }

        public string SendVia { get; set; }

        public string PaymentMode { get; set; }

        public string M_Language { get; set; }

        public string CountryCode { get; set; }

        public double TipAmount { get; set; }

        public string TenderType { get; set; }

        public Nullable<System.DateTime> DueDate { get; set; }

        public string Latitude { get; set; }

        public string Longitude { get; set; }

        public double AmountChanges { get; set; }

        public double AmountTender { get; set; }

        public string Reason { get; set; }

        public bool IsRefundable { get; set; }

        public bool IsRecurringPayment { get; set; }

        public string RefundedItemId { get; set; }

        public string CardNumber { get; set; }

        public bool IsRefundedTip { get; set; }

        public bool IsSubUser { get; set; }

        /// <summary>
        /// Discount is a non-nullable decimal while the totals are double, so arithmetic mixing
        /// them needs an explicit cast.
        /// </summary>
        public decimal Discount { get; set; }

        public Nullable<decimal> PaidAmount { get; set; }

        public bool TotalAmountPaid { get; set; }

        /// <summary>
        /// A bool kept beside the M_Language string; the two are separate members and nothing here
        /// keeps them in step.
        /// </summary>
        public bool IsSpanishLanguage { get; set; }

        public string ImagePath { get; set; }

        public bool IsSplitPayment { get; set; }

        public string TransactionId { get; set; }

        public string Parent_InvoiceNumber { get; set; }

        public Nullable<decimal> TotalCartAmount { get; set; }

        public Nullable<int> Parent_InvoiceID { get; set; }

    }
}
