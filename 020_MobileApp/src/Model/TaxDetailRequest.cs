/*
 * Request carrying a list of TaxDetail entries for one user, with country code, sub-user flag,
 * user name and parent user id.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class TaxDetailRequest
    {
        public string CountryCode { get; set; }
        public int UserId { get; set; }
        public bool IsSubUser { get; set; }
        public List<TaxDetail> TaxDetail { get; set; }
        public string LoggedInUserName { get; set; }
        public int ParentUserId { get; set; }
    }
}
