/*
 * Wraps a single sendremainingInvoice value, and the property has the same name as its type.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class InvoiceRequest
    {
        public sendremainingInvoice sendremainingInvoice { get; set; }
    }
}
