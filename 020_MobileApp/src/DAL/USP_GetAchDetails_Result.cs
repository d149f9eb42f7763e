/*
 * Carries one row of ACH detail data; CheckAmt is text and DatetimeStamp may be null, so the first
 * must be parsed and the second checked before use.
 */
namespace MobileApp.DAL
{
    using System;
    using System.Data.Entity.Core.Objects;
    
    public partial class USP_GetAchDetails_Result
    {
        public string CheckAmt { get; set; }
        public string Code { get; set; }
        public string AccNum { get; set; }
        public string FirstName { get; set; }
        public Nullable<System.DateTime> DatetimeStamp { get; set; }
    }
}
