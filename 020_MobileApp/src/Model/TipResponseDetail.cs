/*
 * Reply flags for tip collection and rounding, plus an IsSyncing flag.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class TipResponseDetail
    {
        public bool IsCollectTip { get; set; }
        public bool IsRoundedTip { get; set; }
        public bool IsSyncing { get; set; }
    }
}
