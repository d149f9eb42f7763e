/*
 * Carries feedback and invoice-number flags, an IsUpdate flag, and the caller's user name and
 * ParentUserId.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class EnableInvoiceFeedbackRequest
    {
        public string LoggedInUserName { get; set; }
        public int ParentUserId { get; set; }
        public bool IsEnableInvoiceNumber { get; set; }
        public bool IsEnableFeedback { get; set; }
        public bool IsUpdate { get; set; }
    }
}
