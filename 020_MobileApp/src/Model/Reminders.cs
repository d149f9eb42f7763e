/*
 * Holds one reminder: strings for its type, message and invoice sending, plus an int Days that
 * defaults to 0.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class Reminders
    {
        public string ReminderType { get; set; }
        public string Message { get; set; }
        public int Days { get; set; }
        public string Type { get; set; }
        public string SendInvoice { get; set; }
    }
}
