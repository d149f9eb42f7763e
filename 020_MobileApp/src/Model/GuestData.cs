/*
 * One guest entry: name, ID, optional invoice ID, item list, and whole-table, paid and
 * pay-for-items flags.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class GuestData
    {
        public string GuestName { get; set; }
        public int GuestId { get; set; }
        public int? InvoiceId { get; set; }
        public bool IsWholeTable { get; set; }
        public List<Items> Items { get; set; }
        public bool IsPaid { get; set; }
        public bool IsPayForItems { get; set; }
    }
}
