/*
 * Records a user's login and logout times. Both are nullable, so a row can hold a login with no
 * logout time.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class UserLogInfo
    {
        public int ID { get; set; }
        public int UserId { get; set; }
        public string UserName { get; set; }
        public Nullable<System.DateTime> LoginTime { get; set; }
        public Nullable<System.DateTime> LogoutTime { get; set; }
    }
}
