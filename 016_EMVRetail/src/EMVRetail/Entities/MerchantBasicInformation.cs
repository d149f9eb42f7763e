/*
 * Row of MerchantBasicInformation: a long ID with an email address, a country and an optional
 * UserID.
 */
namespace EMVRetail.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class MerchantBasicInformation
    {
        public long ID { get; set; }
        public string EmailAddress { get; set; }
        public string Country { get; set; }
        public Nullable<int> UserID { get; set; }
    }
}
