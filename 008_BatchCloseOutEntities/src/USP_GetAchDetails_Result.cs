/*
 * Holds one ACH entry summary. CheckAmt is a string that must be parsed before it can be summed,
 * and DatetimeStamp may be null.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public class USP_GetAchDetails_Result
    {
        public string CheckAmt { get; set; }
        public string Code { get; set; }
        public string AccNum { get; set; }
        public string FirstName { get; set; }
        public Nullable<System.DateTime> DatetimeStamp { get; set; }
    }
}
