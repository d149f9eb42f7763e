/*
 * Payload of SyncingResponse, carrying a single IsSyncing flag.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class SyncingResponseData
    {
        public bool IsSyncing { get; set; }
    }
}
