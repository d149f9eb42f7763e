/*
 * Tip processing settings request: user name, parent user id and three boolean switches, each
 * false unless set.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class TipProcessingRequest
    {
        public string LoggedInUserName { get; set; }
        public int ParentUserId { get; set; }
        public bool IsCollectTip { get; set; }
        public bool IsRoundedTip { get; set; }
        public bool IsUpdateTip { get; set; }
    }
}
