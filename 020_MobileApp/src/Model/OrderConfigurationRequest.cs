/*
 * Sends four printing and firing flags for the user named by LoggedInUserName and ParentUserId;
 * each flag is false unless the caller sets it.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class OrderConfigurationRequest
    {
        public string LoggedInUserName { get; set; }
        public int ParentUserId { get; set; }
        public bool PrintOrderOnPayment { get; set; }
        public bool PrintAllItem { get; set; }
        public bool PrintOnlyNewItem { get; set; }
        public bool FireOrdersUponSavingAnOrder { get; set; }
    }
}
