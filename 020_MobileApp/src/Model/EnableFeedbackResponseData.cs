/*
 * Three flags for feedback, invoice-number and syncing state, each false unless set.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class EnableFeedbackResponseData
    {
        public bool IsEnableFeedback { get; set; }
        public bool IsEnableInvoiceNumber { get; set; }
        public bool IsSyncing { get; set; }
    }
}
