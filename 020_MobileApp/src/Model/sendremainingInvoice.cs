/*
 * Pairs a setItemInventoryInformation object with an InvoiceUserID string.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class sendremainingInvoice
    {
        public setItemInventoryInformation setItemInventoryInformation { get; set; }
        public string InvoiceUserID { get; set; }
    }
}
