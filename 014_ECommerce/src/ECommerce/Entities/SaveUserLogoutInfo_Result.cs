/*
 * Result row pairing a user's id and name with login and logout times, either of which may be
 * null.
 */
using System;

namespace ECommerce.Entities
{
    public partial class SaveUserLogoutInfo_Result
    {
        public int ID { get; set; }
        public int UserId { get; set; }
        public string UserName { get; set; }
        public Nullable<System.DateTime> LoginTime { get; set; }
        public Nullable<System.DateTime> LogoutTime { get; set; }
    }
}
