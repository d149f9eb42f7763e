/*
 * Holds one row with CheckAmt and AccNum kept as strings, so the amount needs parsing before
 * arithmetic; the timestamp is optional.
 */
namespace ECommerce.Entities
{
    using System;
    
    public partial class USP_GetAchDetails_Result
    {
        public string CheckAmt { get; set; }
        public string Code { get; set; }
        public string AccNum { get; set; }
        public string FirstName { get; set; }
        public Nullable<System.DateTime> DatetimeStamp { get; set; }
    }
}
