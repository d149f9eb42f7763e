/*
 * Wraps one ReviewSitesConfiguration together with its automated_review_request flag.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class MerchantAccountDetail
    {
        public ReviewSitesConfiguration review_sites_configuration { get; set; }
    }
}
