/*
 * Carries an IsDiscountApply flag together with the caller's ParentUserId and LoggedInUserName.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class DiscountOnCashRequest
    {
        public int ParentUserId { get; set; }
        public string LoggedInUserName { get; set; }
        public bool IsDiscountApply { get; set; }
    }
}
