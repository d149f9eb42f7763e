/*
 * Pairs a CustomerInformation with an InvoiceInformation; both references stay null until they are
 * set.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class Invoices
    {
        public CustomerInformation CustomerInformation { get; set; }
        public InvoiceInformation InvoiceInformation { get; set; }
    }
}
