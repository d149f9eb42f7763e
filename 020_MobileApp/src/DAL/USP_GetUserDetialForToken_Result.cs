/*
 * Small record of a nullable user id with a name string and a password string.
 */
using System;

namespace MobileApp.DAL
{
    public class USP_GetUserDetialForToken_Result
    {
        public Nullable<int> AcH_userId { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
    }
}
