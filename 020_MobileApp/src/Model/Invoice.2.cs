/*
 * Minimal invoice view: a nullable total amount plus receipt date and payment status strings.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class Invoice
    {
        public double? TotalAmount { get; set; }
        public string ReceiptDate { get; set; }
        public string PaymentStatus { get; set; }
    }
}
