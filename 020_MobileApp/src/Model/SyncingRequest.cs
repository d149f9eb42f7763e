/*
 * Syncing request with a user name, a parent user id and two flags, both false unless set.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class SyncingRequest
    {
        public string LoggedInUserName { get; set; }
        public int ParentUserId { get; set; }
        public bool IsSyncing { get; set; }
        public bool IsUpdate { get; set; }
    }
}
