/*
 * Wraps one DashboardSubscription with Status, StatusCode and Message strings; ResponseData is
 * null unless it is set.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class SubscriptionDetailsResponse
    {
        public DashboardSubscription ResponseData { get; set; }
        public string Status { get; set; }
        public string StatusCode { get; set; }
        public string Message { get; set; }
    }
}
