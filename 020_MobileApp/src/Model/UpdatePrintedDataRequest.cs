/*
 * Reports printed quantities for an invoice. Each ItemsQuantity entry pairs an item id with a
 * print quantity and optional guest details, and IsTableOrder flags table orders.
 */
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class UpdatePrintedDataRequest
    {
        public int ParentUserId { get; set; }
        public string InvoiceNumber { get; set; }
        public string LoggedInUserName { get; set; }
        public List<ItemsQuantity> ItemQuantityDetails { get; set; }
        public bool IsTableOrder { get; set; }
        public class ItemsQuantity
        {
            public int ItemId { get; set; }
            public int PrintQuantity { get; set; }
            public List<GuestData> GuestDetails { get; set; }

        }
    }
}
