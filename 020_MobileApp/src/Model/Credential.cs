/*
 * Holds a user's numeric id together with its user name.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class Credential
    {
        public int UserID { get; set; }
        public string UserName { get; set; }
    }
}
