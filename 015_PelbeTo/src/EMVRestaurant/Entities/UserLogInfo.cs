/*
 * Entity row for one user log entry. LogoutTime is nullable.
 */
namespace EMVRestaurant.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class UserLogInfo
    {
        public int ID { get; set; }
        public Nullable<System.DateTime> LogoutTime { get; set; }
    }
}
