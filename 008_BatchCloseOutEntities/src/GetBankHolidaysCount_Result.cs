/*
 * Plain property bag for one bank holiday entry. Every field except HolidayId is nullable, so a
 * row may lack its date.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class GetBankHolidaysCount_Result
    {
        public int HolidayId { get; set; }
        public Nullable<int> HolidayYear { get; set; }
        public Nullable<System.DateTime> HolidayDate { get; set; }
        public string HolidayName { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public Nullable<System.DateTime> UpdatedDate { get; set; }
    }
}
