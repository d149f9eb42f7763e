/*
 * Tip settings request with three int tip values, each paired with its own active flag and name
 * (Tip1 with IsTip1Active and TipName1, and so on), plus string TipEntry and TipOn and overall
 * switches. Being int, a tip value cannot hold a fraction.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class TipAdjustmentRequest
    {
        public string LoggedInUserName { get; set; }
        public int ParentUserId { get; set; }
        public int Tip1 { get; set; }
        public int Tip2 { get; set; }
        public int Tip3 { get; set; }
        public bool IsTipSuggestion { get; set; }
        public string TipEntry { get; set; }
        public string TipOn { get; set; }
        public bool IsTipActive { get; set; }
        public bool IsTip1Active { get; set; }
        public bool IsTip2Active { get; set; }
        public bool IsTip3Active { get; set; }
        public string TipName1 { get; set; }
        public string TipName2 { get; set; }
        public string TipName3 { get; set; }
        public bool IsAllowTip { get; set; }
    }
}
