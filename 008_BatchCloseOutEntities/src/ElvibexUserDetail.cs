/*
 * Holds a user's FormatCode and IndustryType, tied to one User through a nullable UserId and the
 * virtual User navigation.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public class ElvibexUserDetail
    {
        public int ID { get; set; }
        public Nullable<int> UserId { get; set; }
        public string FormatCode { get; set; }
        public string IndustryType { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
    
        public virtual User User { get; set; }
    }
}
