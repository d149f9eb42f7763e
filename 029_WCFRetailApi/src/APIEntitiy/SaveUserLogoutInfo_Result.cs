/*
 * Plain data record pairing a user's id and name with a login time and a logout time; either time
 * may be null, so readers check HasValue first.
 */
namespace WCFRetailApi.APIEntitiy
{
    using System;
    
    public class SaveUserLogoutInfo_Result
    {
        public int ID { get; set; }
        public int UserId { get; set; }
        public string UserName { get; set; }
        public Nullable<System.DateTime> LoginTime { get; set; }
        public Nullable<System.DateTime> LogoutTime { get; set; }
    }
}
