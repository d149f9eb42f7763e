/*
 * Identifies an open order by invoice number, together with the caller's ParentUserId and user
 * name.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class DeleteOpenOrderRequest
    {
        public int ParentUserId { get; set; }
        public string LoggedInUserName { get; set; }
        public string InvoiceNumber { get; set; }
    }
}
