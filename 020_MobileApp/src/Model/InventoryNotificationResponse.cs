/*
 * Status reply that also carries the IsStockAlertEOD flag, which is false unless set.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class InventoryNotificationResponse
    {
        public string Message { get; set; }
        public string Status { get; set; }
        public string StatusCode { get; set; }
        public bool IsStockAlertEOD { get; set; }
    }
}
