/*
 * Holds a cash receipt for one invoice: ids, invoice, RFNNumber and receipt numbers, customer and
 * company details, payment fields and amounts. Unlike InvoiceDetails, every amount here is a plain
 * double. A null amount coming from an invoice must therefore be mapped to a value;
 * GetValueOrDefault, for example, gives 0.
 */
using System;
using System.Collections.Generic;

namespace DraviVex.Models
{
    public class IxdaRaCashReceiptResponseData
    {
        public int Id { get; set; }
        public int UserId { get; set; }
        public string InvoiceNumber { get; set; }
        public string RFNNumber { get; set; }
        public string ReceiptNumber { get; set; }
        public string MerchantId { get; set; }
        public string CustomerFirstName { get; set; }
        public string CustomerLastName { get; set; }
        public string CustomerEmailId { get; set; }
        /// <summary>
        /// Names differ from InvoiceDetails here: MobileNumber stands beside CustomerMobileNumber,
        /// and ReceiptNumber beside RecieptNumber, so these are mapped by hand rather than by
        /// matching names.
        /// </summary>
        public string MobileNumber { get; set; }
        public string CompanyName { get; set; }
        public string CountryCode { get; set; }
        public string M_Language { get; set; }
        public string SendVia { get; set; }
        public string TenderType { get; set; }
        public string PaymentMode { get; set; }
        public string PaymentStatus { get; set; }
        public string CardNumber { get; set; }
        public string Reason { get; set; }
        public string Latitude { get; set; }
        public string Longitude { get; set; }
        public double SubTotalAmount { get; set; }
        public double TaxAmount { get; set; }
        public double TaxPercentage { get; set; }
        public double TipAmount { get; set; }
        public double TotalAmount { get; set; }
        public double AmountTender { get; set; }
        public double AmountChanges { get; set; }
        /// <summary>
        /// Plain bools, so unset flags read false.
        /// </summary>
        public bool IsRefundable { get; set; }
        public bool IsRefundedTip { get; set; }
    }
}
