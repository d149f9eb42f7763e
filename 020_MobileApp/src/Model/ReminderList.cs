/*
 * Splits Reminders into two lists, one for before the due date and one for after it.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class ReminderList
    {
        public List<Reminders> Before_DueDate { get; set; }
        public List<Reminders> After_DueDate { get; set; }
    }
}
