/*
 * Carries a payment update for the invoice named by InvoiceNumber. Every member is a string,
 * including TaxAmount and PaidAmount, so these must be parsed before any arithmetic.
 */
using System;
using System.Collections.Generic;

namespace DraviVex.Models
{
    public class InvoicePaymentReq
    {
        public string InvoiceNumber { get; set; }
        public string PaymentStatus { get; set; }
        public string PaymentMethod { get; set; }
        public string TenderType { get; set; }
        public string CardNumber { get; set; }
        public string TaxAmount { get; set; }
        public string PaidAmount { get; set; }
        public string TalriVikAuthCapture { get; set; }
    }
}
