/*
 * Holds one holiday row. Its year, date and active flag are all nullable, so none of them is sure
 * to be set.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class USBankHolidaysMaster
    {
        public int HolidayId { get; set; }
        public Nullable<int> HolidayYear { get; set; }
        public Nullable<System.DateTime> HolidayDate { get; set; }
        public string HolidayName { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public Nullable<System.DateTime> UpdatedDate { get; set; }
        public Nullable<bool> IsActive { get; set; }
    }
}
