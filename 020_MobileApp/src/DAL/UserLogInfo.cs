/*
 * Records one user's login and logout times; both are nullable, so a row can have a login time and
 * no logout time.
 */
namespace MobileApp.DAL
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
