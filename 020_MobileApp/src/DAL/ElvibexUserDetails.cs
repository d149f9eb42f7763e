/*
 * Stores a format code and industry type for one user, linked through a nullable UserId and a User
 * navigation property.
 */
namespace MobileApp.DAL
{
    using System;
    
    public partial class ElvibexUserDetails
    {
        public int ID { get; set; }
        public Nullable<int> UserId { get; set; }
        public string FormatCode { get; set; }
        public string IndustryType { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
    
        public virtual User User { get; set; }
    }
}
