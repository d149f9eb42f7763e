/*
 * Declares three classes that hold only properties: Merchant, ReviewSitesConfiguration and
 * TapCustomerData; MerchantAccountDetail holds a ReviewSitesConfiguration.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class Merchant
    {
        public string merchant_id { get; set; }
        public string token { get; set; }
        /// <summary>
        /// segment_sent is an int, so it reads as 0 when it is not set.
        /// </summary>
        public int segment_sent { get; set; }
        public string sf_account_id { get; set; }
    }
    public class ReviewSitesConfiguration
    {
        public bool automated_review_request { get; set; }
    }
    public class TapCustomerData
    {
        public int id { get; set; }
        public string opt_in_status { get; set; }
    }
}
