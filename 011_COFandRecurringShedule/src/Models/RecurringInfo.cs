/*
 * Schedule dates, type, duration and end type, with description and billing name, address and
 * email. RecurringDuration is a plain int that reads 0 when not set, whereas
 * CardONFileRecurring.RecurringDuration is nullable.
 */
using System;

namespace COFandRecurringShedule.Models
{
    /// <summary>
    /// Recurring schedule saved to CardONFileRecurring. The dates are strings parsed with
    /// Convert.ToDateTime.
    /// </summary>
    public class RecurringInfo
    {
        /// <summary>
        /// Convert.ToDateTime returns DateTime.MinValue for null and throws FormatException for
        /// text it cannot read in the current culture.
        /// </summary>
        public string StartDate { get; set; }
        public string EndDate { get; set; }
        public string RecurringType { get; set; }
        public int RecurringDuration { get; set; }
        public string RecurringEndType { get; set; }
        public string Description { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string StreetAddress { get; set; }
        public string ZipCode { get; set; }
        public string EmailId { get; set; }
    }
}
