/*
 * Records one login: a row ID, the user ID and user name, and a nullable login time.
 */
namespace CAPKeyDownload.Entities
{
    using System;
    using System.Collections.Generic;

    public partial class UserLogInfo
    {
        public int ID { get; set; }
        public Nullable<System.DateTime> LoginTime { get; set; }
        public int UserId { get; set; }
        public string UserName { get; set; }
    }
}
