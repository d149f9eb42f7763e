/*
 * Holds a basic account with username, password, e-mail, a required CreatedDate and a
 * LastLoginDate that stays null until set.
 */
namespace MobileApp.DAL
{
    using System;
    
    public partial class Users
    {
        public int UserId { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public string Email { get; set; }
        public System.DateTime CreatedDate { get; set; }
        public Nullable<System.DateTime> LastLoginDate { get; set; }
    }
}
