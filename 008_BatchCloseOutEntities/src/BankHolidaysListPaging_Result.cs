/*
 * Holds one row of a paged bank holiday list, carrying the total record count alongside each
 * holiday's name and dates.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class BankHolidaysListPaging_Result
    {
        public Nullable<int> TotalRecord { get; set; }
        public Nullable<DateTime> HolidayDate { get; set; }
        public string HolidayName { get; set; }
        public Nullable<DateTime> CreatedDate { get; set; }
        public Nullable<DateTime> UpdatedDate { get; set; }
    }
}
